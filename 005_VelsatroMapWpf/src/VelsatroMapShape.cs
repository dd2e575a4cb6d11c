/*
 * Draws a map shape whose outline is one closed path, built from a style and size for each side
 * and each corner. Those settings are dependency properties that force a re-render and route
 * through one change callback. Size, geometry and canvas-position changes keep a separate text
 * element, txt, placed at the shape's canvas position plus the text's own offsets. When the shape
 * first gets a parent, txt is added to the map page canvas beside it. The map mode decides the
 * context menu (Copy and Properties) and whether the text takes clicks. Clone and
 * ReplicateAppearanceFrom copy the full set of shape settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// All corner and inset sizes are used directly as coordinates inside the Width by Height box,
    /// so they share units with Width and Height.
    /// </summary>
    public class VelsatroMapShape : VelsatroMapObject
    {
        private bool _draw_text_line = false;
 
        public VelsatroMapShape()
        {

        }
        #region "Properties"
        #region "Cuts and Inverts"

        /// <summary>
        /// Chooses how GenerateOutline joins the bottom edge to the left edge, using BLH and BLV as
        /// the corner's horizontal and vertical sizes.
        /// </summary>
        public CornerStyles BottomLeftStyle
        {
            get { return (CornerStyles)GetValue(BottomLeftStyleProperty); }
            set { SetValue(BottomLeftStyleProperty, value); }
        }

        public CornerStyles BottomRightStyle
        {
            get { return (CornerStyles)GetValue(BottomRightStyleProperty); }
            set { SetValue(BottomRightStyleProperty, value); }
        }

        public CornerStyles TopLeftStyle
        {
            get { return (CornerStyles)GetValue(TopLeftStyleProperty); }
            set { SetValue(TopLeftStyleProperty, value); }
        }

        public CornerStyles TopRightStyle
        {
            get { return (CornerStyles)GetValue(TopRightStyleProperty); }
            set { SetValue(TopRightStyleProperty, value); }
        }
        /// <summary>
        /// Every shape property registered here has AffectsRender, so WPF re-renders on a change.
        /// Each also names the same callback, which forwards the change to
        /// OnGeometryPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty TopLeftStyleProperty =
            DependencyProperty.Register("TopLeftStyle", typeof(CornerStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(CornerStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty TopRightStyleProperty =
            DependencyProperty.Register("TopRightStyle", typeof(CornerStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(CornerStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BottomLeftStyleProperty =
            DependencyProperty.Register("BottomLeftStyle", typeof(CornerStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(CornerStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BottomRightStyleProperty =
            DependencyProperty.Register("BottomRightStyle", typeof(CornerStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(CornerStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));



        /// <summary>
        /// Side styles default to Standard, a straight edge. Inverted cuts a notch centred on the
        /// side and sized by that side's inset pair (TIH/TIV, RIH/RIV, BIH/BIV, LIH/LIV).
        /// </summary>
        public static readonly DependencyProperty TopStyleProperty =
            DependencyProperty.Register("TopStyle", typeof(SideStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(SideStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty RightStyleProperty =
            DependencyProperty.Register("RightStyle", typeof(SideStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(SideStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty LeftStyleProperty =
            DependencyProperty.Register("LeftStyle", typeof(SideStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(SideStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BottomStyleProperty =
            DependencyProperty.Register("BottomStyle", typeof(SideStyles), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(SideStyles.Standard, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));



        /// <summary>
        /// Corner sizes: the H value is how far the corner reaches along the top or bottom edge,
        /// and the V value how far it reaches along the left or right edge. The default of 0 for
        /// both makes a sharp square corner.
        /// </summary>
        public static readonly DependencyProperty TLHProperty =
            DependencyProperty.Register("TLH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty TRHProperty =
            DependencyProperty.Register("TRH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty TRVProperty =
            DependencyProperty.Register("TRV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BRVProperty =
            DependencyProperty.Register("BRV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BRHProperty =
            DependencyProperty.Register("BRH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BLHProperty =
            DependencyProperty.Register("BLH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BLVProperty =
            DependencyProperty.Register("BLV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty TLVProperty =
            DependencyProperty.Register("TLV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        /// <summary>
        /// Inset sizes for the side notches. On the top and bottom, the H value is the notch width
        /// along the edge and the V value its depth. On the left and right, the V value is the
        /// length along the edge and the H value the depth.
        /// </summary>
        public static readonly DependencyProperty TIHProperty =
            DependencyProperty.Register("TIH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty TIVProperty =
            DependencyProperty.Register("TIV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty RIHProperty =
            DependencyProperty.Register("RIH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty RIVProperty =
            DependencyProperty.Register("RIV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BIHProperty =
            DependencyProperty.Register("BIH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty BIVProperty =
            DependencyProperty.Register("BIV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty LIHProperty =
            DependencyProperty.Register("LIH", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        public static readonly DependencyProperty LIVProperty =
            DependencyProperty.Register("LIV", typeof(double), typeof(VelsatroMapShape),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(VelsatroMapshapePropertyChanged)));

        /// <summary>
        /// Plain wrapper; the outline only reacts to Inverted, and any other value draws a straight
        /// side.
        /// </summary>
        public SideStyles BottomStyle
        {
            get { return (SideStyles)GetValue(BottomStyleProperty); }
            set { SetValue(BottomStyleProperty, value); }
        }

        public SideStyles LeftStyle
        {
            get { return (SideStyles)GetValue(LeftStyleProperty); }
            set { SetValue(LeftStyleProperty, value); }
        }

        public SideStyles RightStyle
        {
            get { return (SideStyles)GetValue(RightStyleProperty); }
            set { SetValue(RightStyleProperty, value); }
        }

        public SideStyles TopStyle
        {
            get { return (SideStyles)GetValue(TopStyleProperty); }
            set { SetValue(TopStyleProperty, value); }
        }
        #endregion


        /// <summary>
        /// Corner size wrappers: TLH is also the x of the path's start point, so it fixes where the
        /// outline begins.
        /// </summary>
        public double TLH
        {
            get { return (double)GetValue(TLHProperty); }
            set { SetValue(TLHProperty, value); }
        }

        public double TRH
        {
            get { return (double)GetValue(TRHProperty); }
            set { SetValue(TRHProperty, value); }
        }

        public double TRV
        {
            get { return (double)GetValue(TRVProperty); }
            set { SetValue(TRVProperty, value); }
        }  

        public double BRV
        {
            get { return (double)GetValue(BRVProperty); }
            set { SetValue(BRVProperty, value); }
        }

        public double BRH
        {
            get { return (double)GetValue(BRHProperty); }
            set { SetValue(BRHProperty, value); }
        }
         
        public double BLH
        {
            get { return (double)GetValue(BLHProperty); }
            set { SetValue(BLHProperty, value); }
        }
 
        public double BLV
        {
            get { return (double)GetValue(BLVProperty); }
            set { SetValue(BLVProperty, value); }
        }
         
        public double TLV
        {
            get { return (double)GetValue(TLVProperty); }
            set { SetValue(TLVProperty, value); }
        }
        /// <summary>
        /// Inset size wrappers: a notch is centred, so only its size is stored and its position is
        /// derived from Width or Height.
        /// </summary>
        public double TIH
        {
            get { return (double)GetValue(TIHProperty); }
            set { SetValue(TIHProperty, value); }
        }

        public double TIV
        {
            get { return (double)GetValue(TIVProperty); }
            set { SetValue(TIVProperty, value); }
        }

        public double RIH
        {
            get { return (double)GetValue(RIHProperty); }
            set { SetValue(RIHProperty, value); }
        }
        
        public double RIV
        {
            get { return (double)GetValue(RIVProperty); }
            set { SetValue(RIVProperty, value); }
        }

        public double BIH
        {
            get { return (double)GetValue(BIHProperty); }
            set { SetValue(BIHProperty, value); }
        }
         
        public double BIV
        {
            get { return (double)GetValue(BIVProperty); }
            set { SetValue(BIVProperty, value); }
        }

        public double LIH
        {
            get { return (double)GetValue(LIHProperty); }
            set { SetValue(LIHProperty, value); }
        }
         
        public double LIV
        {
            get { return (double)GetValue(LIVProperty); }
            set { SetValue(LIVProperty, value); }
        }

        #endregion
        #region "Change_Events"

        /// <summary>
        /// Shared callback for all 24 shape properties registered above; the switch lists the same
        /// 24 names. A new geometry property needs its name added here, or
        /// OnGeometryPropertyChanged will not run for its changes.
        /// </summary>
        private static void VelsatroMapshapePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            if (o != null && o is VelsatroMapShape)
            {
                switch (args.Property.Name)
                {
                    case "BottomLeftStyle":
                    case "BottomRightStyle":
                    case "TopLeftStyle":
                    case "TopRightStyle":
                    case "BottomStyle":
                    case "LeftStyle":
                    case "RightStyle":
                    case "TopStyle":
                    case "BIH":
                    case "BIV":
                    case "BLH":
                    case "BLV":
                    case "BRH":
                    case "BRV":
                    case "LIH":
                    case "LIV":
                    case "RIH":
                    case "RIV":
                    case "TIH":
                    case "TIV":
                    case "TLH":
                    case "TLV":
                    case "TRH":
                    case "TRV":
                        (o as VelsatroMapShape).OnGeometryPropertyChanged(args);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the base handling first, then moves the text to follow the shape's canvas position.
        /// </summary>
        protected override void OnGeometryPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.OnGeometryPropertyChanged(args);
            SetPositionOfText();
        }

        /// <summary>
        /// Hides the label when its text is null or empty, then repositions it in case the change
        /// altered its offsets.
        /// </summary>
        protected override void OnObjectTextChanged(DependencyPropertyChangedEventArgs args)
        {
            base.OnObjectTextChanged(args);
            txt.Visibility = string.IsNullOrEmpty(txt.Text) ? Visibility.Hidden : Visibility.Visible;
            SetPositionOfText();
        }

        /// <summary>
        /// Width and Height changes take the same path as the shape properties. Canvas moves
        /// reposition txt from the new value directly: setting Left to 120 with txt.OffsetLeft 5
        /// puts the text's left at 125.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == HeightProperty || e.Property == WidthProperty)
            {
                OnGeometryPropertyChanged(e);
            }
            else if (e.Property == Canvas.LeftProperty)
            {
                Canvas.SetLeft(txt, (Double)e.NewValue + txt.OffsetLeft);
            }
            else if (e.Property == Canvas.TopProperty)
            {
                Canvas.SetTop(txt, (Double)e.NewValue + txt.OffsetTop);
            }
        }

        /// <summary>
        /// Acts only on the first attach, when the old parent was null and a logical Parent now
        /// exists. txt lives in the map page canvas as a sibling of the shape, not inside it. The
        /// Contains check keeps a later attach from adding it a second time.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            if (Parent != null && oldParent == null)
            {
                SetPositionOfText();
                Canvas mp = GetMapPage(this);
                if (!mp.Children.Contains(txt))
                {
                    mp.Children.Add(txt);
                }
            }
        }
        #endregion
        #region "Object's TL....LIV"

        /// <summary>
        /// Object-prefixed properties are a tenfold-scaled view of the stored sizes. Setting
        /// ObjectTLH to 2.5 stores TLH as 25, and reading it back divides by 10 to give 2.5 again.
        /// </summary>
        public double ObjectTLH
        {
            get { return this.TLH / 10; }
            set { this.TLH = value * 10; }
        }

        public double ObjectTRH
        {
            get { return this.TRH / 10; }
            set { this.TRH = value * 10; }
        }

        public double ObjectTRV
        {
            get { return this.TRV / 10; }
            set { this.TRV = value * 10; }
        }

        public double ObjectBRV
        {
            get { return this.BRV / 10; }
            set { this.BRV = value * 10; }
        }

        public double ObjectBRH
        {
            get { return this.BRH / 10; }
            set { this.BRH = value * 10; }
        }

        public double ObjectBLH
        {
            get { return this.BLH / 10; }
            set { this.BLH = value * 10; }
        }

        public double ObjectBLV
        {
            get { return this.BLV / 10; }
            set { this.BLV = value * 10; }
        }

        public double ObjectTLV
        {
            get { return this.TLV / 10; }
            set { this.TLV = value * 10; }
        }

        public double ObjectTIH
        {
            get { return this.TIH / 10; }
            set { this.TIH = value * 10; }
        }

        public double ObjectTIV
        {
            get { return this.TIV / 10; }
            set { this.TIV = value * 10; }
        }

        public double ObjectRIH
        {
            get { return this.RIH / 10; }
            set { this.RIH = value * 10; }
        }

        public double ObjectRIV
        {
            get { return this.RIV / 10; }
            set { this.RIV = value * 10; }
        }

        public double ObjectBIH
        {
            get { return this.BIH / 10; }
            set { this.BIH = value * 10; }
        }

        public double ObjectBIV
        {
            get { return this.BIV / 10; }
            set { this.BIV = value * 10; }
        }

        public double ObjectLIH
        {
            get { return this.LIH / 10; }
            set { this.LIH = value * 10; }
        }

        public double ObjectLIV
        {
            get { return this.LIV / 10; }
            set { this.LIV = value * 10; }
        }
        #endregion
        #region "Menus"
        /// <summary>
        /// The base class adds its items first; a menu is created only if none exists. Copy is
        /// offered only when IsUnit is false, while Properties is always appended. Each item gets a
        /// separator in front so it stands apart from earlier entries.
        /// </summary>
        internal override void AddDesignContextMenu()
        {
            base.AddDesignContextMenu();
 
            if (ContextMenu == null)
            {
                ContextMenu = new ContextMenu();
            }

            if (!this.IsUnit)
            {
                MenuItem mnucopy = new MenuItem();
                mnucopy.Header = "Copy";
                mnucopy.Click += new RoutedEventHandler(Copy_Clicked);
                ContextMenu.Items.Add(new Separator());
                ContextMenu.Items.Add(mnucopy);
            }
            MenuItem mnu = new MenuItem();
            mnu.Header = "Properties";
            mnu.Click += new RoutedEventHandler(Properties_Clicked);
            ContextMenu.Items.Add(new Separator());
            ContextMenu.Items.Add(mnu);
        }

     

        /// <summary>
        /// Places the copy directly to the right of this shape, at the same top. A shape at left 40
        /// with width 60 yields a copy at left 100. The copy is handed to the map page as a
        /// one-element list.
        /// </summary>
        protected virtual void Copy_Clicked(object sender, RoutedEventArgs e)
        {
            VelsatroMapShape ems = this.Clone();
            Canvas.SetLeft(ems, Canvas.GetLeft(this)+ this.Width);
            Canvas.SetTop(ems, Canvas.GetTop(this));
            GetMapPage(this).AddObjects(new List<UIElement> { ems });
        }

        /// <summary>
        /// Opens the properties dialog for this shape as a modal, topmost window centred on screen;
        /// ShowDialog blocks until the user closes it.
        /// </summary>
        protected virtual void Properties_Clicked(object sender, RoutedEventArgs e)
        {
            ShapePropertiesWindow spd = new ShapePropertiesWindow(this);
            spd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            spd.Topmost = true;
            spd.ShowDialog();
        }
#endregion
        /// <summary>
        /// Repositions the text on every arrange pass before the base arrangement runs, so the
        /// label follows layout-driven moves as well as property changes.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            SetPositionOfText();
            return base.ArrangeOverride(finalSize);
        }
      
        /// <summary>
        /// Walks the outline clockwise: top side, top-right corner, right side, bottom-right,
        /// bottom, bottom-left, left, then top-left. Each block ends at the exact point where the
        /// next block begins, so the segments chain without gaps. All segments are stroked.
        /// </summary>
        protected override void GenerateOutline()
        {
            base.GenerateOutline();
             
            // now draw the outline
            // begin just shy of Top Left
            PathSegmentCollection pth = new PathSegmentCollection();

            // Distance from each end of a side to where its centred notch starts.
            double inv; // how much to inset the inverts

            switch (TopStyle)
            {
                case SideStyles.Inverted:
                     
                    // Top notch: with Width 100 and TIH 30, inv is 35. The path runs to (35,0),
                    // down TIV, across to (65,TIV), back up to (65,0), then on to where the
                    // top-right corner starts.
                    inv = (Width - TIH) / 2;
                    pth.Add(new LineSegment(new Point(inv, 0), true));
                    pth.Add(new LineSegment(new Point(inv, TIV), true));
                    pth.Add(new LineSegment(new Point(Width - inv, TIV), true));
                    pth.Add(new LineSegment(new Point(Width - inv, 0), true));
                    pth.Add(new LineSegment(new Point(Width - TRH, 0), true));
                    break;
                default: // standard
                    // A standard top is one straight line to the start of the top-right corner.
                    pth.Add(new LineSegment(new Point(Width - TRH, 0), true));
                    break;
            }

            // Top-right corner: Inverted steps down TRV and then out TRH, giving a square notch.
            // Rounded draws a clockwise elliptical arc with radii TRH and TRV. The default is a
            // straight diagonal cut, which with both sizes 0 collapses to the square corner point.
            switch (TopRightStyle)
            {
                case CornerStyles.Inverted:
                    pth.Add(new LineSegment(new Point(Width - TRH, TRV), true));
                    pth.Add(new LineSegment(new Point(Width, TRV), true));
                    break;
                case CornerStyles.Rounded:
                    pth.Add(new ArcSegment(new Point(Width, TRV), new Size(TRH, TRV), 90, false, SweepDirection.Clockwise, true));
                    break;
                default:
                    pth.Add(new LineSegment(new Point(Width, TRV), true));
                    break;
            }


            // Right notch: with Height 80 and RIV 20, inv is 30. The notch covers y 30 to 50 and
            // goes RIH in from the right edge before the path continues down to the bottom-right
            // corner.
            switch (RightStyle)
            {
                case SideStyles.Inverted:
                     
                    inv = (Height - RIV) / 2;
 
                    pth.Add(new LineSegment(new Point(Width, inv), true));
                    pth.Add(new LineSegment(new Point(Width - RIH, inv), true));
                    pth.Add(new LineSegment(new Point(Width - RIH, Height - inv), true));
                    pth.Add(new LineSegment(new Point(Width, Height - inv), true));
                    pth.Add(new LineSegment(new Point(Width, Height - BRV), true));
                    break;
                default: // standard
                    pth.Add(new LineSegment(new Point(Width, Height - BRV), true));
                    break;
            }

            // Bottom-right corner, same three options: Inverted goes left BRH and then down,
            // Rounded arcs clockwise to (Width-BRH, Height), and the default cuts straight across.
            switch (BottomRightStyle)
            {
                case CornerStyles.Inverted:
                    pth.Add(new LineSegment(new Point(Width - BRH, Height - BRV), true));
                    pth.Add(new LineSegment(new Point(Width - BRH, Height), true));
                    break;
                case CornerStyles.Rounded:
                    pth.Add(new ArcSegment(new Point(Width - BRH, Height), new Size(BRH, BRV), 90, false, SweepDirection.Clockwise, true));
                    break;
                default:
                    pth.Add(new LineSegment(new Point(Width - BRH, Height), true));
                    break;
            }


            // The bottom side is drawn right to left because the path is clockwise, so the notch
            // is entered at Width-inv and left at inv before the path heads to BLH.
            switch (BottomStyle)
            {
                case SideStyles.Inverted:
 
                    inv = (Width - BIH) / 2;

                    pth.Add(new LineSegment(new Point(Width - inv, Height), true));
                    pth.Add(new LineSegment(new Point(Width - inv, Height - BIV), true));
                    pth.Add(new LineSegment(new Point(inv, Height - BIV), true));
                    pth.Add(new LineSegment(new Point(inv, Height), true));
                    pth.Add(new LineSegment(new Point(BLH, Height), true));
                    break;
                default: // standard
                    pth.Add(new LineSegment(new Point(BLH, Height), true));
                    break;
            }

            // Bottom-left corner: it ends at (0, Height-BLV), where the left side begins. Inverted
            // goes up BLV and then out to x 0.
            switch (BottomLeftStyle)
            {
                case CornerStyles.Inverted:
                    pth.Add(new LineSegment(new Point(BLH, Height - BLV), true));
                    pth.Add(new LineSegment(new Point(0, Height - BLV), true));
                    break;
                case CornerStyles.Rounded:
                    pth.Add(new ArcSegment(new Point(0, Height - BLV), new Size(BLH, BLV), 90, false, SweepDirection.Clockwise, true));
                    break;
                default:
                    pth.Add(new LineSegment(new Point(0, Height - BLV), true));
                    break;
            }


             
            // Left notch, drawn upward: it enters at Height-inv, goes LIH into the shape, rises to
            // inv, and returns to x 0. The path then continues up to TLV.
            switch (LeftStyle)
            {
                case SideStyles.Inverted:
                     
                    inv = (Height - LIV) / 2;

                    pth.Add(new LineSegment(new Point(0, Height - inv), true));
                    pth.Add(new LineSegment(new Point(LIH, Height - inv), true));
                    pth.Add(new LineSegment(new Point(LIH, inv), true));
                    pth.Add(new LineSegment(new Point(0, inv), true));
                    pth.Add(new LineSegment(new Point(0, TLV), true));
                    break;
                default: // standard
                    pth.Add(new LineSegment(new Point(0, TLV), true));
                    break;
            }

            // Top-left corner: each option ends at (TLH, 0), which is the figure's start point, so
            // the outline meets itself.
            switch (TopLeftStyle)
            {
                case CornerStyles.Inverted:
                    pth.Add(new LineSegment(new Point(TLH, TLV), true));
                    pth.Add(new LineSegment(new Point(TLH, 0), true));
                    break;
                case CornerStyles.Rounded:
                    pth.Add(new ArcSegment(new Point(TLH, 0), new Size(TLH, TLV), 90, false, SweepDirection.Clockwise, true));
                    break;
                default:
                    pth.Add(new LineSegment(new Point(TLH, 0), true));
                    break;
            }


            // The figure starts at (TLH, 0) and is marked closed, so a final edge joins the last
            // point back to the start. The figure is added to geo.
            geo.Figures.Add(new PathFigure(new Point(TLH, 0), pth, true));

        }
        /// <summary>
        /// Because txt is a sibling in the map canvas, it is moved by hand to the shape's Left and
        /// Top plus the text's own offsets.
        /// </summary>
        private void SetPositionOfText()
        {
            Canvas.SetLeft(txt, Canvas.GetLeft(this) + txt.OffsetLeft);
            Canvas.SetTop(txt, Canvas.GetTop(this) + txt.OffsetTop);
        }

        /// <summary>
        /// None and Satellite change nothing. Design adds the editing menu and makes the text
        /// ignore clicks so they reach the shape. Display removes the menu and compares the shape's
        /// and text's rectangles from their positions and DesiredSize. The text takes clicks only
        /// when the two do not overlap.
        /// </summary>
        internal override void  SetupForMapMode(MapMode mode)
        {
            switch (mode)
            {
                case MapMode.None:
                case MapMode.Satellite:
                    break;
                case MapMode.Design:
                    AddDesignContextMenu();
                    txt.IsHitTestVisible = false;
                  break;
                case MapMode.Display:
                    {
                        ContextMenu = null;
                        Rect r = new Rect(this.GetPosition(), this.DesiredSize);
                        Rect t = new Rect(this.txt.GetPosition(), this.txt.DesiredSize);
                        if (r.IntersectsWith(t))
                        {
                            txt.IsHitTestVisible = false; // ignore clicks on the text if it overlaps the shape
                        }
                        else
                        {
                            txt.IsHitTestVisible = true;
                        }
                        break;
                    }
            }
        }
        #region "Copy and paste"
        /// <summary>
        /// Copies rotation, the IsOnMap and IsUnit flags, fill, border, stroke, all 24 shape
        /// properties and the size. It does not copy the canvas position or the object text, so a
        /// caller such as Copy_Clicked must place the copy.
        /// </summary>
        internal virtual VelsatroMapShape Clone()
        {
            VelsatroMapShape ems = new VelsatroMapShape
            {
                Rotation = this.Rotation,
                IsOnMap = this.IsOnMap,
                IsUnit = this.IsUnit,
                Background = this.Background,
                Border = this.Border,
                StrokeThickness = this.StrokeThickness,
                BottomLeftStyle = this.BottomLeftStyle,
                BottomRightStyle = this.BottomRightStyle,
                BottomStyle = this.BottomStyle,
                LeftStyle = this.LeftStyle,
                RightStyle = this.RightStyle,
                TopLeftStyle = this.TopLeftStyle,
                TopRightStyle = this.TopRightStyle,
                TopStyle = this.TopStyle,
                BIH = this.BIH,
                BIV = this.BIV,
                BLH = this.BLH,
                BLV = this.BLV,
                BRH = this.BRH,
                BRV = this.BRV,
                LIH = this.LIH,
                LIV = this.LIV,
                RIH = this.RIH,
                RIV = this.RIV,
                TIH = this.TIH,
                TIV = this.TIV,
                TLH = this.TLH,
                TLV = this.TLV,
                TRH = this.TRH,
                TRV = this.TRV,
                Height = this.Height,
                Width = this.Width
            };
            return ems;
        }

        /// <summary>
        /// Copies the same appearance and geometry as Clone onto an existing shape but leaves
        /// IsOnMap and IsUnit as they are. A null source changes nothing. Each geometry assignment
        /// goes through the change callback, so the text is repositioned along the way.
        /// </summary>
        internal virtual void ReplicateAppearanceFrom(VelsatroMapShape ems)
        {
            if (ems != null)
            {
                this.Rotation = ems.Rotation;
                this.Background = ems.Background;
                this.Border = ems.Border;
                this.StrokeThickness = ems.StrokeThickness;
                this.BottomLeftStyle = ems.BottomLeftStyle;
                this.BottomRightStyle = ems.BottomRightStyle;
                this.BottomStyle = ems.BottomStyle;
                this.LeftStyle = ems.LeftStyle;
                this.RightStyle = ems.RightStyle;
                this.TopLeftStyle = ems.TopLeftStyle;
                this.TopRightStyle = ems.TopRightStyle;
                this.TopStyle = ems.TopStyle;
                this.BIH = ems.BIH;
                this.BIV = ems.BIV;
                this.BLH = ems.BLH;
                this.BLV = ems.BLV;
                this.BRH = ems.BRH;
                this.BRV = ems.BRV;
                this.LIH = ems.LIH;
                this.LIV = ems.LIV;
                this.RIH = ems.RIH;
                this.RIV = ems.RIV;
                this.TIH = ems.TIH;
                this.TIV = ems.TIV;
                this.TLH = ems.TLH;
                this.TLV = ems.TLV;
                this.TRH = ems.TRH;
                this.TRV = ems.TRV;
                this.Height = ems.Height;
                this.Width = ems.Width;
            }

        }
        #endregion
    }
}
