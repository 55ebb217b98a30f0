/*
 * Holds the geometry for one circular arc and announces each change through INotifyPropertyChanged
 * so a bound view can redraw it. Setting Angle, Radius or StrokeThickness reruns RenderArc.
 * RenderArc derives Width, Height, Margin, EndPoint and ArcSegmentSize from the current Radius,
 * StrokeThickness and Angle. Radius also keeps StartPoint at (Radius, 0). SegmentColor and
 * ArcSegmentIsLargeArc are plain notifying values that RenderArc does not touch.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace Melvemex.Apps.PresentationFramework.Controls.CircularProgressBar
{
    public class ArcSegmentViewModel : INotifyPropertyChanged
    {
        private double _angle;
        private bool _arcSegmentIsLargeArc;
        private Size _arcSegmentSize;
        private Point _endPoint;
        private int _height;
        private Thickness _margin;
        private int _radius;
        private Brush _segmentColor;
        private Point _startPoint;
        private int _strokeThickness;
        private int _width;

        /// <summary>
        /// Because _radius starts at 0, assigning 50 passes the change check, places StartPoint at
        /// (50, 0) and runs RenderArc once, so the geometry is filled in before any caller sets
        /// Angle; with StrokeThickness still 0 this gives Width and Height of 100 and an
        /// ArcSegmentSize of 50 by 50.
        /// </summary>
        public ArcSegmentViewModel()
        {
            Radius = 50;
            SegmentColor = new SolidColorBrush(Color.FromArgb(255, 225, 225, 225));
        }
        public double Angle
        {
            get { return _angle; }
            // Every assignment recomputes the arc, even when the angle is unchanged.
            set
            {
                _angle = value;
                RenderArc();
            }
        }

        public bool ArcSegmentIsLargeArc
        {
            get
            {
                return _arcSegmentIsLargeArc;
            }
            set
            {
                _arcSegmentIsLargeArc = value;
                RaisePropertyChanged(nameof(ArcSegmentIsLargeArc));
            }
        }

        public Size ArcSegmentSize
        {
            get
            {
                return _arcSegmentSize;
            }
            set
            {
                _arcSegmentSize = value;
                RaisePropertyChanged(nameof(ArcSegmentSize));
            }
        }

        public Point EndPoint
        {
            get
            {
                return _endPoint;
            }
            set
            {
                // Only a real change notifies here, so a RenderArc rerun that produces the same
                // endpoint raises no extra event; Height, Width, Margin and StartPoint follow the
                // same rule.
                if(_endPoint!=value)
                {
                    _endPoint = value;
                    RaisePropertyChanged(nameof(EndPoint));
                }
            }
        }

        public int Height
        {
            get { return _height; }
            set
            {
                if (_height!=value)
                {
                    _height = value;
                    RaisePropertyChanged(nameof(Height));
                }

            }
        }

        public Thickness Margin
        {
            get { return _margin; }
            set
            {
                if (_margin!=value)
                {
                    _margin = value;
                    RaisePropertyChanged(nameof(Margin));
                }
            }
        }

        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                if (_radius != value)
                {
                    _radius = value;
                    // StartPoint must be updated before RenderArc because RenderArc compares the
                    // new endpoint against it; in the reverse order the comparison would use the
                    // previous radius's start point.
                    StartPoint = new Point(Radius, 0);
                    RenderArc();
                }
            }
        }

        public Brush SegmentColor
        {
            get
            {
                return _segmentColor;
            }
            set
            {
                _segmentColor = value;
                RaisePropertyChanged(nameof(SegmentColor));
            }
        }
        public Point StartPoint
        {
            get
            {
                return _startPoint;
            }
            set
            {
                if (_startPoint != value)
                {
                    _startPoint = value;
                    RaisePropertyChanged(nameof(StartPoint));
                }
            }
        }

        public int StrokeThickness
        {
            get
            {
                return _strokeThickness;
            }
            set
            {
                if (_strokeThickness != value)
                {
                    _strokeThickness = value;
                    RaisePropertyChanged(nameof(StrokeThickness));
                    // Width, Height and Margin all depend on the thickness, so RenderArc has to
                    // rerun; for Radius 50 and thickness 4 it yields Width and Height of 104 and a
                    // Margin of 4 on the left and top.
                    RenderArc();
                }
            }
        }

        public int Width
        {
            get { return _width; }
            set
            {
                if (_width!=value)
                {
                    _width = value;
                    RaisePropertyChanged(nameof(Width));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void RenderArc()
        {
            

            Width = Radius * 2 + StrokeThickness;
            Height = Radius * 2 + StrokeThickness;
            Margin = new Thickness(StrokeThickness, StrokeThickness, 0, 0);

            Size size = new Size(Radius, Radius);
            Point endPoint = RotationHelper.GetEndpointFromAngle(Angle, Radius);

            //to avoid differences in floating point and rounding errors
            //setting EndPoint.X to be a bit different from StartPoint.X
            double epsilon = 0.01; //tolerance
            // Rounding both coordinates before comparing catches endpoints within half a unit of
            // the start. For example, endpoint (49.996, 0.003) against StartPoint (50, 0) matches,
            // and X is nudged to 49.986. WPF draws nothing for an arc whose start and end points
            // coincide, as at a full turn.
            if (System.Math.Abs(StartPoint.X - System.Math.Round(endPoint.X)) < epsilon
                && System.Math.Abs(StartPoint.Y - System.Math.Round(endPoint.Y)) < epsilon)
            {
                endPoint.X -= epsilon;
            }

            EndPoint = endPoint;
            ArcSegmentSize = size;
            
        }
    }
}
