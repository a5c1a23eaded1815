/*
 * A clickable cell raises AreaClicked at most once until it is reset, shows a cross or round image
 * on request, and can be cleared. A left click and ExposeSymbol both mark the cell as used, so
 * later clicks raise nothing; Reset reopens it and collapses both images.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SilverClickableArea2
{
    public partial class SilverArea2 : UserControl
    {
        private int _position;
        public int Position { 
            get { return _position; } 
            set { _position = value; }
        }
        
        public SilverArea2()
        {
            InitializeComponent();
            MouseLeftButtonDown += new MouseButtonEventHandler(SilverArea_MouseLeftButtonDown);
            this.Cursor = Cursors.Hand;
        }

        private bool _clicked = false;
        public event AreaClick AreaClicked;

        void SilverArea_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            if(!_clicked)
            {
                _clicked = true;
                // Copying the delegate to a local before the null check keeps a handler removed
                // between check and call from causing a null invocation.
                AreaClick handler = AreaClicked;
                if (handler != null)
                {
                    handler(this);
                }
            }
        }
        
        public void ExposeSymbol(Symbol s)
        {
            // Any value other than X, including O or an undefined cast, shows the round image.
            if (s == Symbol.X)
            {
                this.imgCross.Visibility = Visibility.Visible;
            }
            else
            {
                this.imgRound.Visibility = Visibility.Visible;
            }

            if (!_clicked)
            {
                _clicked = true;
            }
        }

        public void Reset()
        {
            if (_clicked)
            {
                _clicked = false;
                imgCross.Visibility = Visibility.Collapsed;
                imgRound.Visibility = Visibility.Collapsed;
            }
        }
    }
    /// <summary>
    /// X is 1 and O is 2, so a default Symbol of 0 matches neither name and ExposeSymbol shows the
    /// round image for it.
    /// </summary>
    public enum Symbol { X=1, O}
    public delegate void AreaClick(SilverArea2 area);
}
