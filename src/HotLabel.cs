/*
 * Draws a label's text rotated by any whole-degree angle, places it inside the control by a chosen
 * alignment, and can draw a border first. The Angle setter normalizes the angle and stores its
 * radians and quadrant. Most appearance setters then call Refresh, and OnPaint reads that shared
 * state. OnPaint measures the text and computes the box the rotated text covers. It resizes the
 * control to that box when AutoSize is on, then adds a quadrant offset that keeps the rotated text
 * inside the box and an alignment offset that positions the box, before translating, rotating and
 * drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace MidaVia
{
    public class HotLabel : UserControl
    {
        public enum DrawMode : int
        {
            BottomUp = 1,
            TopBottom = 2
        }

        #region Private Members

        /// <summary>
        /// Angle in degrees, held in 0 to 359 once set through Angle; _radians and _quadrant are
        /// derived from it and change together only in that setter.
        /// </summary>
        private int _angle;
        /// <summary>
        /// Starts at 1 to match the initial angle of 0, so the first paint uses the quadrant-one
        /// offset.
        /// </summary>
        private int _quadrant = 1;
        private ContentAlignment _alignment = ContentAlignment.TopLeft;
        private double _radians;
        private bool _transparent;
        private float _borderWidth;

        #endregion
        #region Constructor / Destructor

        public HotLabel()
        {
            // Setting Text goes through the overriding setter below, which also refreshes the
            // control.
            this.Text = "HotLabel";

            InitializeComponent();
        }

        /// <summary>
        /// Container owned by this control and released in Dispose.
        /// </summary>
        private readonly System.ComponentModel.Container _components = new System.ComponentModel.Container();

        #endregion
        #region Public Properties

        /// <summary>
        /// Fixed literals, so they must be edited by hand if the class or namespace is renamed.
        /// </summary>
        public static string ClassName => "HotLabel";
        public static string FullClassName => "MidaVia.HotLabel";

        [Category("Appearance"), Description("The design-time angle for the text in the control.")]
        public int Angle
        {
            get { return _angle; }
            set
            {
                // Worked: -90 gives ((-90 % 360) + 360) % 360 = 270, and 450 gives 90; the double
                // modulo is needed because C# % keeps the sign of the dividend.
                _angle = (((value) % 360) + 360) % 360; // Convert angle to +ve value.
                // Radians feed the Sin and Cos size calculations in OnPaint, while RotateTransform
                // takes the degree value, so both must change together.
                _radians = (System.Math.PI * _angle) / 180.0;
                // Quadrant is recomputed after normalizing because CalculateOffsetForRotation
                // picks its offset from it.
                CalculateQuadrant();
                this.Refresh();
            }		
        }

        [Category("Appearance"), Description("Text is displayed rotated in container.")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Refresh(); }
        }

        [Category("Appearance"), Description("How the rotated text will be aligned in the control.")]
        public ContentAlignment TextAlign
        {
            get { return _alignment; }
            // Only the field changes here; the alignment offset is computed from it at the next
            // paint.
            set { _alignment = value; this.Refresh(); }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; this.Refresh(); }
        }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; this.Refresh(); }
        }

        [Category("Appearance"), Description("Whether the text will be drawn with transparent background or not.")]
        public bool Transparent
        {
            get { return _transparent; }
            set { _transparent = value; this.Refresh(); }
        }

        /// <summary>
        /// Reads as Color.Transparent while Transparent is set, so the parent shows behind the text.
        /// </summary>
        public override Color BackColor
        {
            get { return _transparent ? Color.Transparent : base.BackColor; }
            set { base.BackColor = value; }
        }

        [Category("Appearance"), Description("The Border width of the control, set to 0 for 'No Inner Border'.")]
        public float BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// The container is released only on an explicit dispose, before the base control's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_components != null)
                {
                    _components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush brush = null;

            try
            {
                // The border is drawn before any transform, so it stays on the unrotated client
                // rectangle; zero or negative widths draw nothing.
                if (_borderWidth > 0f)
                {
                    DrawRectangle(e.Graphics, ClientRectangle, _borderWidth, ForeColor);
                }

                // The parent's width is the wrap limit, and DrawString below uses the same width
                // so the wrapped lines match this measurement.
                SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font, this.Parent.Width);
                // The Point fields hold the horizontal extent in X and the vertical extent in Y.
                // For a 100x20 text at 90°, rotatedHeight is (20, 0) and rotatedWidth is (0, 100),
                // giving a 20x100 box.
                int horizontalExtent = System.Math.Abs((int)System.Math.Ceiling(textSize.Height * System.Math.Sin(_radians)));
                int verticalExtent = System.Math.Abs((int)System.Math.Ceiling(textSize.Height * System.Math.Cos(_radians)));
                System.Drawing.Point rotatedHeight = new System.Drawing.Point(horizontalExtent, verticalExtent);

                horizontalExtent = System.Math.Abs((int)System.Math.Ceiling(textSize.Width * System.Math.Cos(_radians)));
                verticalExtent = System.Math.Abs((int)System.Math.Ceiling(textSize.Width * System.Math.Sin(_radians)));
                System.Drawing.Point rotatedWidth = new System.Drawing.Point(horizontalExtent, verticalExtent);

                // Worked at 30 degrees for 100x20 text: rotatedHeight is (10, 18), rotatedWidth is
                // (87, 50), so the box is 97x68.
                System.Drawing.Size textBoundingBox = new System.Drawing.Size(rotatedWidth.X + rotatedHeight.X, rotatedWidth.Y + rotatedHeight.Y);

                // Resizing happens before the alignment offset is computed, so with AutoSize on
                // the box fills the control and the alignment offset works out to zero.
                SetControlSize(textBoundingBox);

                System.Drawing.Point offsetForRotation = this.CalculateOffsetForRotation(ref rotatedHeight, ref rotatedWidth, ref textBoundingBox);

                System.Drawing.Point offsetForAlignment = this.CalculateOffsetForAlignment(ref textBoundingBox);

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // Translation is given first, so the default prepend order rotates the text about
                // its own top-left corner and then moves that corner to the summed offset.
                e.Graphics.TranslateTransform(offsetForRotation.X + offsetForAlignment.X, offsetForRotation.Y + offsetForAlignment.Y);
                e.Graphics.RotateTransform(_angle);

                brush = new SolidBrush(this.ForeColor);

                // The layout rectangle is as tall as the measured text and as wide as the parent,
                // matching the MeasureString call above.
                e.Graphics.DrawString(Text, Font, brush, new RectangleF(0, 0, this.Parent.Width, textSize.Height));

                base.OnPaint(e);
            }
            finally
            {
                // The brush is released even when drawing throws; it stays null if the failure
                // came before it was created.
                brush?.Dispose();
            }
        }

        #endregion
        #region Initialization

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "HotLabel";
            this.Resize += new System.EventHandler(this.HotLabel_Resize);
            this.ResumeLayout(false);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Shifts the origin so that the corner of the rotated text that would fall left of or
        /// above zero lands on the box edge. Worked in quadrant 1 at 30 degrees with 100x20 text:
        /// the bottom-left corner rotates to about (-10, 17), so X moves right by rotatedHeight.X =
        /// 10. The ref parameters are only read.
        /// </summary>
        private System.Drawing.Point CalculateOffsetForRotation(ref System.Drawing.Point rotatedHeight, ref System.Drawing.Point rotatedWidth, ref System.Drawing.Size textBoundingBox)
        {
            System.Drawing.Point offset = new System.Drawing.Point(0, 0);
            switch (_quadrant)
            {
                case 1:
                {
                    offset.X = rotatedHeight.X;
                } break;
                // From 90 up to 180 degrees both the text and its height run leftwards, so the
                // origin starts at the box's right edge and drops by the rotated height.
                case 2:
                {
                    offset.X = textBoundingBox.Width;
                    offset.Y = rotatedHeight.Y;
                } break;
                // In quadrant 3 the text runs left and upwards, so the origin sits on the bottom
                // edge, in from the left by the rotated width.
                case 3:
                {
                    offset.X = rotatedWidth.X;
                    offset.Y = textBoundingBox.Height;
                } break;
                // In quadrant 4 the text rises to the right, so only Y moves, down by the rotated
                // width's vertical extent.
                case 4:
                {
                    offset.Y = rotatedWidth.Y;
                } break;
            }

            return offset;
        }

        /// <summary>
        /// Positions the bounding box within the control's current size; any value not listed,
        /// including TopLeft, leaves it at (0, 0). Centered cases truncate toward zero, so a
        /// 100-wide control and a 97-wide box give 1.5, then 1; a box larger than the control gives
        /// a negative offset.
        /// </summary>
        private System.Drawing.Point CalculateOffsetForAlignment(ref System.Drawing.Size textBoundingBox)
        {
            System.Drawing.Point offset = new System.Drawing.Point(0, 0);
            switch (_alignment)
            {
                case ContentAlignment.TopLeft:
                default:
                    break;
                case ContentAlignment.TopCenter:
                {
                    offset.X = (int)(0.5 * this.Width - 0.5 * textBoundingBox.Width);
                } break;
                case ContentAlignment.TopRight:
                {
                    offset.X = this.Width - textBoundingBox.Width;
                } break;
                case ContentAlignment.MiddleLeft:
                {
                    offset.Y = (int)(0.5 * this.Height - 0.5 * textBoundingBox.Height);
                } break;
                case ContentAlignment.MiddleCenter:
                {
                    offset.X = (int)(0.5 * this.Width - 0.5 * textBoundingBox.Width);
                    offset.Y = (int)(0.5 * this.Height - 0.5 * textBoundingBox.Height);
                } break;
                case ContentAlignment.MiddleRight:
                {
                    offset.X = this.Width - textBoundingBox.Width;
                    offset.Y = (int)(0.5 * this.Height - 0.5 * textBoundingBox.Height);
                } break;
                case ContentAlignment.BottomLeft:
                {
                    offset.Y = this.Height - textBoundingBox.Height;
                } break;
                    case ContentAlignment.BottomCenter:
                {
                    offset.X = (int)(0.5 * this.Width - 0.5 * textBoundingBox.Width);
                    offset.Y = this.Height - textBoundingBox.Height;
                } break;
                case ContentAlignment.BottomRight:
                {
                    offset.X = this.Width - textBoundingBox.Width;
                    offset.Y = this.Height - textBoundingBox.Height;
                } break;
            }

            return offset;
        }

        /// <summary>
        /// This only acts when AutoSize is on; otherwise the control keeps its size and the
        /// alignment offset places the box inside it.
        /// </summary>
        private void SetControlSize(System.Drawing.Size textBoundingBox)
        {
            if (AutoSize)
            {
                this.Width = textBoundingBox.Width;
                this.Height = textBoundingBox.Height;
            }
        }

        /// <summary>
        /// Quadrant 1 covers 0 to 89 degrees, 2 covers 90 to 179, 3 covers 180 to 269 and 4 covers
        /// 270 to 359; exactly 90 falls in quadrant 2.
        /// </summary>
        private void CalculateQuadrant()
        {
            if (_angle >= 0 && _angle < 90)
            {
                _quadrant = 1;
            }
            else if (_angle >= 90 && _angle < 180)
            {
                _quadrant = 2;
            }
            else if (_angle >= 180 && _angle < 270)
            {
                _quadrant = 3;
            }
            else if (_angle >= 270 && _angle < 360)
            {
                _quadrant = 4;
            }
            else
            {
                _quadrant = 0;
            }
        }

        private void DrawRectangle(Graphics g, Rectangle rect, float penWidth, Color penColor)
        {
            using (Pen pen = new Pen(penColor, penWidth))
            {
                // One is taken off the width and height because the outline covers one pixel past
                // the given size; this keeps its right and bottom edges inside the client area.
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        /// <summary>
        /// Repaints on every size change so the alignment offsets follow the new Width and Height.
        /// </summary>
        private void HotLabel_Resize(object sender, EventArgs eventArgs)
        {
            this.Refresh();
        }

        #endregion
    }
}
