/*
 * Holds and edits a map drawn as lines, shapes, images, free text and groups on a WPF Canvas, and
 * keeps unit objects that are off the canvas in the OffMap collection. Each element's Selected
 * event is routed to emo_Selected, which keeps the private selected_elements list in the order
 * items were picked; the align, stack, spacing, rotate, group, text and copy commands all work on
 * that list, and most use its first entry as the reference. AddObjects places new or moved
 * elements on the canvas or sorts them into OffMap, and Copy, RemoveObjectsFromMap and line
 * drawing all pass through it. Mouse handling starts rubber-band selection or line drawing through
 * adorners in Design mode. Edits set IsDirty, and routed events report selection changes and the
 * mouse entering a unit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// this visual representations of the velsatro map
    /// </summary>
    public class VelsatroMapPage : Canvas
    {
        #region Event Setup

        /// <summary>
        /// Event fired when a mouse enters a unit
        /// </summary>
        public event VelsatroUnitEventHandler MouseEntersUnit
        {
            // Handlers are kept in the element's routed-event store instead of a delegate field,
            // so the event can bubble up to ancestors such as the hosting window.
            add { this.AddHandler(MouseEntersUnitEvent, value); }
            remove { this.RemoveHandler(MouseEntersUnitEvent, value); }
        }

        /// <summary>
        /// we have to define routed events, and then use those handle all events for the controls 
        /// we have.
        /// </summary>
        public static readonly RoutedEvent MouseEntersUnitEvent = EventManager.RegisterRoutedEvent("MouseEntersUnit", RoutingStrategy.Bubble, typeof(VelsatroUnitEventHandler), typeof(VelsatroMapPage));

        /// <summary>
        /// this is used to fire a routed event
        /// </summary>
        /// <param name="unit_name">the name of the units the mouse has entered</param>
        private void RaiseMouseEntersUnitEvent(string unit_name)
        {
            // The args carry only the unit's text, and the event is raised on this page and
            // bubbles upward from it.
            VelsatroUnitEventArgs args = new VelsatroUnitEventArgs(MouseEntersUnitEvent, unit_name);
            RaiseEvent(args);
        }

        /// <summary>
        /// Event notification when the number of selected objects changes.
        /// </summary>
        public event RoutedEventHandler SelectionCountChanged
        {
            add { this.AddHandler(SelectionCountChangedEvent, value); }
            remove { this.RemoveHandler(SelectionCountChangedEvent, value); }
        }

        /// <summary>
        /// we have to define routed events, and then use those handle all events for the controls 
        /// we have.
        /// </summary>
        public static readonly RoutedEvent SelectionCountChangedEvent = EventManager.RegisterRoutedEvent("SelectionCountChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VelsatroMapPage));

        /// <summary>
        /// Raised after every select, deselect, SelectAll, DeselectAll and EndInit, even when the
        /// count is unchanged (for example, selecting an element that is already in the list), so
        /// listeners should read SelectionCount rather than assume it changed.
        /// </summary>
        private void RaiseSelectionChangedEvent()
        {
            // The page itself is given as the source, whichever element caused the change.
            RoutedEventArgs args = new RoutedEventArgs(VelsatroMapPage.SelectionCountChangedEvent, this);
            RaiseEvent(args);
        }
        #endregion

        #region Dependency Properties

        /// <summary>
        /// Defaults to false. The getter is public but the setter is internal, so only this
        /// assembly can mark the map as modified; nothing in this class sets it back to false.
        /// </summary>
        public static readonly DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty",
            typeof(bool),
            typeof(VelsatroMapPage),
            new FrameworkPropertyMetadata(false));
        public bool IsDirty
        {
            get
            {
                return (bool) GetValue(IsDirtyProperty);
            }
            internal set
            {
                SetValue(IsDirtyProperty, value);
            }
        }

        /// <summary>
        /// Defaults to the empty string, so the first real name counts as a change from empty in
        /// MapNameChanged.
        /// </summary>
        public static readonly DependencyProperty MapNameProperty = DependencyProperty.Register("MapName",
            typeof(string),
            typeof(VelsatroMapPage),
            new FrameworkPropertyMetadata(string.Empty, MapNameChanged));
        public string MapName
        {
            get
            {
                return (string)GetValue(MapNameProperty);
            }
            set
            {
                SetValue(MapNameProperty, value);
            }
        }
        /// <summary>
        /// The property is registered only for VelsatroMapPage, so o is always a page and the
        /// instance handler can be called.
        /// </summary>
        private static void MapNameChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            (o as VelsatroMapPage).MapNameChanged(e);
        }
        /// <summary>
        /// Only a rename counts as an edit. Going from "" or null to "North" leaves IsDirty alone,
        /// so giving a name to a fresh or loaded map does not mark it dirty, while "North" to
        /// "South" sets IsDirty to true.
        /// </summary>
        private void MapNameChanged(DependencyPropertyChangedEventArgs args)
        {
            if (!string.IsNullOrEmpty(args.OldValue as string))
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Defaults to None. Each change is pushed to the current children by MapModeChanged.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register("Mode",
            typeof(MapMode),
            typeof(VelsatroMapPage),
            new FrameworkPropertyMetadata(MapMode.None, MapModeChanged));
        public MapMode Mode
        {
            get
            {
                return (MapMode)GetValue(ModeProperty);
            }
            set
            {
                SetValue(ModeProperty, value);
            }
        }
        private static void MapModeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            (o as VelsatroMapPage).MapModeChanged(e);
        }
        /// <summary>
        /// Tells every line, shape and free-standing text child about the new mode. Text linked to
        /// a map object is skipped here, and other child types are left alone. Free text is
        /// recognised by LinkedMapObject equal to string.Empty, so a null value does not match
        /// here, whereas SelectAll accepts null or empty.
        /// </summary>
        private void MapModeChanged(DependencyPropertyChangedEventArgs args)
        {
            if (Children.Count > 0)
            {
                foreach (UIElement uie in this.Children)
                {
                    if (uie is VelsatroMapLine)
                    {
                        (uie as VelsatroMapLine).SetupForMapMode((MapMode)args.NewValue);
                    }
                    else if (uie is VelsatroMapShape)
                    {
                        (uie as VelsatroMapShape).SetupForMapMode((MapMode)args.NewValue);
                    }
                    else if ((uie is VelsatroMapText) && (uie as VelsatroMapText).LinkedMapObject == string.Empty)
                    {
                        (uie as VelsatroMapText).SetupForMapMode((MapMode)args.NewValue);
                    }
                }
                // Clears the selection whenever the mode changes on a non-empty canvas, which also
                // raises SelectionCountChanged.
                DeselectAll();
            }
        }

        /// <summary>
        /// The default value in property metadata is a single instance shared by every page; the
        /// constructor replaces it with a collection of each page's own.
        /// </summary>
        public static readonly DependencyProperty OffMapProperty = DependencyProperty.Register("OffMap",
            typeof(ObservableCollection<VelsatroMapObject>),
            typeof(VelsatroMapPage),
            new FrameworkPropertyMetadata(new ObservableCollection<VelsatroMapObject>()));
        /// <summary>
        /// Holds map objects that are not drawn on the canvas. AddObjects inserts into it in
        /// ascending Name order and drops an item whose Name is already present.
        /// </summary>
        public ObservableCollection<VelsatroMapObject> OffMap
        {
            get
            {
                return (ObservableCollection<VelsatroMapObject>)GetValue(OffMapProperty);
            }
            set
            {
                SetValue(OffMapProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Points the default style key at this type so a theme style keyed by VelsatroMapPage can
        /// be applied.
        /// </summary>
        static VelsatroMapPage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(VelsatroMapPage), new FrameworkPropertyMetadata(typeof(VelsatroMapPage)));
        }

        public VelsatroMapPage()
        {
            // Without this assignment, every page would add and remove units in the one collection
            // held in the metadata default.
            SetValue(OffMapProperty, new ObservableCollection<VelsatroMapObject>());
        }

        /// <summary>
        /// Current selection in the order items were picked; the first entry is the anchor for the
        /// align, stack and spacing commands. SelectObject prevents duplicates, and entries are map
        /// objects or text elements.
        /// </summary>
        private List<UIElement> selected_elements = new List<UIElement>();

        public int SelectionCount
        {
            get
            {
                return selected_elements.Count;
            }
        }

        
        #region selection elements
        /// <summary>
        /// Called with null from emo_Selected, so start_point only changes when a mouse event is
        /// passed in. sel_element_origins is overwritten on every call and so holds only the most
        /// recently selected element's Left/Top, which are NaN if they were never set.
        /// </summary>
        internal void SelectObject(UIElement uie, MouseEventArgs e)
        {
            if (e != null)
                start_point = e.GetPosition(this);

            sel_element_origins = new Point(GetLeft(uie), GetTop(uie));
            if (!selected_elements.Contains(uie))
            {
                selected_elements.Add(uie);
            }
            RaiseSelectionChangedEvent();
        }

        /// <summary>
        /// Does not touch selected_elements itself: it only sets IsSelected on each map object and
        /// free text, so the list grows only if that makes the element raise Selected and reach
        /// emo_Selected.
        /// </summary>
        internal void SelectAll()
        {
            if (Children.Count > 0)
            {
                foreach (UIElement uie in this.Children)
                {
                    // Text linked to a map object is not selected on its own here; only free text
                    // (LinkedMapObject null or empty) is.
                    if (uie is VelsatroMapObject)
                    {
                        (uie as VelsatroMapObject).IsSelected = true;
                    }
                    else if ((uie is VelsatroMapText) && string.IsNullOrEmpty((uie as VelsatroMapText).LinkedMapObject))
                    {
                        (uie as VelsatroMapText).IsSelected = true;
                    }
                }
            }
            RaiseSelectionChangedEvent();
        }

        /// <summary>
        /// Removing an element that is not in the list is a no-op, but the count-changed event is
        /// still raised.
        /// </summary>
        internal void DeselectObject(UIElement uie)
        {
            if (selected_elements.Contains(uie))
            {
                selected_elements.Remove(uie);
            }
            RaiseSelectionChangedEvent();
        }

        /// <summary>
        /// Works on a copy, because setting IsSelected to false can lead through emo_Selected to
        /// DeselectObject, which removes from selected_elements; changing the live list while
        /// enumerating it would throw InvalidOperationException. The Clear afterwards empties the
        /// list even for elements whose handlers did not remove themselves.
        /// </summary>
        internal void DeselectAll()
        {
            if (selected_elements.Count > 0)
            {
                List<UIElement> tmp_list = new List<UIElement>(selected_elements.ToArray());
                foreach (UIElement uie in tmp_list)
                {
                    if (uie is VelsatroMapObject)
                    {
                        (uie as VelsatroMapObject).IsSelected = false;
                    }
                    else if (uie is VelsatroMapText)
                    {
                        (uie as VelsatroMapText).IsSelected = false;
                    }
                }
                selected_elements.Clear();
            }
            RaiseSelectionChangedEvent();
        }
        #endregion

        #region VelsatroControl Overrides
        
        /// <summary>
        /// BeginInit runs before markup properties are applied, so a Background set in XAML still
        /// overrides white. A non-null background also lets clicks on empty areas hit the canvas
        /// itself, which the mouse handlers test with e.Source == this.
        /// </summary>
        public override void BeginInit()
        {
            base.BeginInit();
            Background = Brushes.White;
        }

        /// <summary>
        /// Gives listeners an initial SelectionCountChanged (count 0) once initialisation is done.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            RaiseSelectionChangedEvent();
        }

        /// <summary>
        /// A plain Canvas asks for no space, so this returns the extent of its children plus a
        /// 100-unit margin, letting a parent ScrollViewer scroll to all of them. Example: children
        /// at Left 50 width 200 and Left 300 width 40 give max_width 340 and a desired width of
        /// 440.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            base.MeasureOverride(constraint);

            double max_height = 0.0;
            double max_width = 0.0;
            Size infinite = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
            foreach (UIElement child in Children)
            {
                // Each child is measured with unlimited space so DesiredSize is its natural size,
                // which the stack, align and spacing commands also read later.
                child.Measure(infinite);
                max_height = Math.Max(max_height, GetTop(child) + child.DesiredSize.Height);
                max_width = Math.Max(max_width, GetLeft(child) + child.DesiredSize.Width);
            }
            // Math.Max returns NaN if either argument is NaN, so a single child with no Canvas.Top
            // or Canvas.Left makes that dimension NaN; it then falls back to 0, giving a size of
            // just the 100 margin.
            if (double.IsNaN(max_height) || double.IsInfinity(max_height))
                max_height = 0.0;
            if (double.IsNaN(max_width) || double.IsInfinity(max_width))
                max_width = 0.0;

            return new Size(max_width + 100.0, max_height + 100.0);
        }

        #endregion

        /// <summary>
        /// The tunnelling preview runs before any child handles the press. The start point is kept
        /// only when the press lands on empty canvas, so rubber-band selection or line drawing
        /// starts from open space.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            if (e.Source == this)
                start_point = e.GetPosition(this);
        }

        /// <summary>
        /// A click on empty canvas, not on a child, clears the selection.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            if (e.Source == this)
                DeselectAll();
        }

        /// <summary>
        /// Moving with the left button up forgets start_point, so each drag needs a fresh press. In
        /// Design mode, while the button is held, a move either starts a rubber line (when
        /// create_line is armed) or, with nothing selected and a press on empty canvas, starts a
        /// rubber-band selector, each as an adorner.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.LeftButton != MouseButtonState.Pressed)
            {
                start_point = null;
                return;
            }

            if (this.Mode == MapMode.Design)
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
                if (layer != null)
                {
                    if (create_line)
                    {
                        // start_point may still be null here if the press was on a child. The
                        // creator's LostMouseCapture is what later turns the drag into a
                        // VelsatroMapLine in creator_LostMouseCapture.
                        creator = new RubberlineCreator(this, start_point);
                        this.creator.LostMouseCapture += new MouseEventHandler(creator_LostMouseCapture);
                        if (creator != null)
                            layer.Add(creator);
                    }
                    else if (selected_elements.Count == 0 && start_point.HasValue)
                    {
                        selector = new RubberbandSelector(this, start_point);
                        if (selector != null)
                            layer.Add(selector);
                    }
                }
                // In Design mode every left-button move is marked handled, so it does not bubble
                // further up, whether or not an adorner was started.
                e.Handled = true;
            }
        }
        #region Internal Helpers
        /// <summary>
        /// Puts elements on the canvas or into OffMap and wires their events to this page; a null
        /// or empty list does nothing. The page's Parent must be a ScrollViewer, because it is cast
        /// and used without a null check. Map objects go on the canvas when IsOnMap is true,
        /// subject to the unit duplicate check, and otherwise go to OffMap.
        /// </summary>
        public void AddObjects(List<UIElement> objs)
        {
            if (objs != null && objs.Count > 0)
            {
                // display added items near the top left of the current map viewport.
                Point scroll_position = (this.Parent as ScrollViewer).TranslatePoint(new Point(0.0, 0.0), this);
                // Places new items 10 units in from the visible top-left corner: translating the
                // viewer's (0,0) into canvas coordinates gives the scroll offset, so a view
                // scrolled to (300,120) gives (310,130).
                Point ul = new Point(scroll_position.X + 10.0, (this.Parent as ScrollViewer).TranslatePoint(new Point(0.0, 0.0), this).Y + 10.0);
                foreach (UIElement uie in objs)
                {
                    // Only elements missing Left or Top are moved, so copies and loaded objects
                    // keep their positions.
                    if (Double.IsNaN(GetLeft(uie)) || Double.IsNaN(GetTop(uie)))
                    {
                        SetLeft(uie, ul.X);
                        SetTop(uie, ul.Y);
                    }
                    if (uie is VelsatroMapText)   // text objects float on the map.
                    {
                        (uie as VelsatroMapText).Selected += new RoutedEventHandler(emo_Selected);
                        // Text is always added to Children, then given the current mode; in Design
                        // mode it is selected at once so the user can move it.
                        Children.Add(uie);
                        (uie as VelsatroMapText).SetupForMapMode(this.Mode);
                        if (this.Mode == MapMode.Design)
                        {
                            (uie as VelsatroMapText).IsSelected = true;
                        }
                    }
                    else if (uie is VelsatroMapObject)
                    {
                        VelsatroMapObject emo = uie as VelsatroMapObject;
                        emo.Selected += new RoutedEventHandler(emo_Selected);
                        // The linked caption reports its selection through the same handler, so a
                        // caption can enter selected_elements by itself.
                        emo.LinkedTextBlock.Selected += new RoutedEventHandler(emo_Selected);
                        if (emo.IsUnit)
                        {
                            // Only units raise MouseEntersUnit. The handlers here are attached
                            // before the duplicate check below, so they are attached even if the
                            // unit is not added.
                            emo.MouseEnter += new MouseEventHandler(emo_MouseEnter);
                        }
                        
                        if (emo.IsOnMap)
                        {
                            // A unit coming back onto the map is removed from OffMap first, which
                            // also stops the OffMap scan below from matching emo against itself.
                            if (OffMap.Contains(emo))
                            {
                                OffMap.Remove(emo);
                            }

                            if (emo.IsUnit)
                            {
                                bool added = false;
                                if (Children.Count > 0)
                                {
                                    foreach (UIElement tmp_uie in Children)
                                    {
                                        if (tmp_uie is VelsatroMapShape && (tmp_uie as VelsatroMapShape).IsUnit)
                                        {
                                            // A unit is a duplicate when an existing unit shape
                                            // has the same Name or the same ObjectText. The
                                            // existing one takes the incoming Name only if the
                                            // trimmed names differ and the incoming trimmed name
                                            // is longer than 10 characters. Example: existing
                                            // "ems3"/"Alpha" and incoming "ems9"/"Alpha" match by
                                            // text, and "ems9" is too short to rename.
                                            if ((tmp_uie as VelsatroMapShape).Name == emo.Name || (tmp_uie as VelsatroMapShape).ObjectText == emo.ObjectText)
                                            {
                                                added = true;
                                                if ((tmp_uie as VelsatroMapShape).Name.Trim() != emo.Name.Trim() && emo.Name.Trim().Length > 10)
                                                {
                                                    (tmp_uie as VelsatroMapShape).Name = emo.Name;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Unit shapes already off the map count as duplicates too, so a
                                // unit appears at most once across the canvas and OffMap.
                                if (OffMap.Count > 0)
                                {
                                    foreach (UIElement tmp_uie in OffMap)
                                    {
                                        if (tmp_uie is VelsatroMapShape && (tmp_uie as VelsatroMapShape).IsUnit)
                                        {
                                            if ((tmp_uie as VelsatroMapShape).Name == emo.Name || (tmp_uie as VelsatroMapShape).ObjectText == emo.ObjectText)
                                            {
                                                added = true;
                                                if ((tmp_uie as VelsatroMapShape).Name.Trim() != emo.Name.Trim() && emo.Name.Trim().Length > 10)
                                                {
                                                    (tmp_uie as VelsatroMapShape).Name = emo.Name;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Reached when no unit shape on the canvas or in OffMap shares
                                // emo's Name or ObjectText.
                                if (!added)
                                {
                                    Children.Add(emo);
                                }
                            }
                            else
                            {
                                Children.Add(emo);
                            }
                            (uie as VelsatroMapObject).SetupForMapMode(this.Mode);
                            // The mode setup and the Design-mode selection below are applied to
                            // emo whether or not it was added to Children.
                            if (this.Mode == MapMode.Design)
                            {
                                emo.IsSelected = true;
                            }
                        }
                        else
                        {
                            // Off-map path: the object leaves the canvas if it is there.
                            if (Children.Contains(emo))
                            {
                                Children.Remove(emo);
                            }

                            // just make sure the off map add doesn't duplicate a unit that is already off the map
                            bool unit_name_change = false;
                            // A canvas unit shape with the same ObjectText but a different Name
                            // takes the incoming trimmed Name if that is longer than 10
                            // characters. Setting the flag also suppresses the append at the end,
                            // so in that case emo reaches OffMap only through the sorted insert
                            // below.
                            foreach (UIElement tmp_uie in Children)
                            {
                                if (tmp_uie is VelsatroMapShape && (tmp_uie as VelsatroMapShape).IsUnit && ((tmp_uie as VelsatroMapShape).ObjectText == emo.ObjectText && (tmp_uie as VelsatroMapShape).Name != emo.Name && emo.Name.Trim().Length > 10))
                                {
                                    (tmp_uie as VelsatroMapShape).Name = emo.Name.Trim();
                                    unit_name_change = true;
                                    break;
                                }
                            }
                            // find the insert point
                            for (int i = 0; i < OffMap.Count; i++ )
                            {
                                // An off-map unit with the same ObjectText is renamed before the
                                // comparison. If emo's Name has no surrounding spaces, the compare
                                // below then returns 0, so emo is treated as that same unit and is
                                // not inserted.
                                if (OffMap[i].ObjectText == emo.ObjectText && emo.IsUnit && OffMap[i].IsUnit && OffMap[i].Name != emo.Name && emo.Name.Trim().Length > 10)
                                {
                                    OffMap[i].Name = emo.Name.Trim();
                                }

                                if (OffMap[i].Name.CompareTo(emo.Name) > 0)
                                {
                                    OffMap.Insert(i, emo);
                                    unit_name_change = true;
                                    break;
                                }
                                else if (OffMap[i].Name.CompareTo(emo.Name) == 0)   // this is the unit name
                                {
                                    unit_name_change = true;
                                    break; ;
                                }
                            }
                            if (!unit_name_change)
                            {
                                OffMap.Add(emo);
                            }
                        }
                    }
                }
                // Children may have moved or been added, so the canvas extent is measured again
                // for the ScrollViewer.
                InvalidateMeasure();
                IsDirty = true;
            }
        }

        /// <summary>
        /// Uses the element that raised Selected (OriginalSource), not the subscriber. A source
        /// that is neither a text nor a map object reads as not selected and goes to
        /// DeselectObject, which only raises the count event.
        /// </summary>
        private void emo_Selected(object sender, RoutedEventArgs e)
        {
            bool isSelected = false;
            if (e.OriginalSource is VelsatroMapText)
            {
                isSelected = (e.OriginalSource as VelsatroMapText).IsSelected;
            }
            else if (e.OriginalSource is VelsatroMapObject)
            {
                isSelected = (e.OriginalSource as VelsatroMapObject).IsSelected;
            }

            if (isSelected)
            {
                SelectObject(e.OriginalSource as UIElement, null);
            }
            else
            {
                DeselectObject(e.OriginalSource as UIElement);
            }
        }
        
        /// <summary>
        /// Takes every selected map object off the map. Units move into OffMap through AddObjects,
        /// while non-unit objects and free text are only removed from Children. Each object's
        /// linked caption is also removed from the canvas. Nothing happens with an empty selection.
        /// </summary>
        public void RemoveObjectsFromMap()
        {
            if (selected_elements.Count > 0)
            {
                List<UIElement> add_to_offmap = new List<UIElement>();
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapObject)
                    {
                        (uie as VelsatroMapObject).IsOnMap = false;
                        if ((uie as VelsatroMapObject).IsUnit)
                        {
                            add_to_offmap.Add(uie);
                        }
                        else
                        {
                            Children.Remove(uie);
                        }

                        if (Children.Contains((uie as VelsatroMapObject).LinkedTextBlock))
                        {
                            Children.Remove((uie as VelsatroMapObject).LinkedTextBlock);
                        }
                    }
                    else
                    {
                        Children.Remove(uie);
                    }
                }
                if (add_to_offmap.Count > 0)
                {
                    foreach (UIElement uie in add_to_offmap)
                    {
                        if (uie is VelsatroMapShape)
                        {
                            Children.Remove((uie as VelsatroMapShape).LinkedTextBlock);
                        }
                    }
                    // These units keep their Left/Top and now have IsOnMap false, so AddObjects
                    // removes them from Children if needed and sorts them into OffMap.
                    AddObjects(add_to_offmap);
                }
                // Removed elements stay in selected_elements until here, where they are deselected
                // and the list is cleared.
                DeselectAll();
                IsDirty = true;
            }
        }
        
        #endregion

        #region Object Manipulations

        #region Stacking
        /// <summary>
        /// Lays the selection out left to right in selection order. The first element stays put,
        /// and each next one starts at the previous Left plus its DesiredSize width plus spacing;
        /// only Left changes. A group on either side of a gap cuts 0.25 from spacing, and the cut
        /// carries over to later gaps: with spacing 10, A (Left 0, width 50), group B (width 30)
        /// then C, B goes to 59.75 and C to 59.75+30+9.5=99.25.
        /// </summary>
        public void StackHorizontal(double spacing)
        {
            if (selected_elements.Count > 1)
            {
                UIElement previous = null;
                foreach (UIElement uie in selected_elements)
                {
                    if (previous == null)
                    {
                        previous = uie;
                    }
                    else
                    {
                        if (previous is VelsatroMapGroup) 
                        {
                            spacing = spacing - .25;
                        }
                        if (uie is VelsatroMapGroup)
                        {
                            spacing = spacing - .25;
                        }
                        SetLeft(uie, GetLeft(previous) + previous.DesiredSize.Width + spacing);
                        previous = uie;
                    }
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Stack the selected elements in reverse order.
        /// </summary>
        public void StackHorizontalReverse()
        {
            if (selected_elements.Count > 1)
            {
                selected_elements.Reverse();
                StackHorizontal(0.0);
                selected_elements.Reverse();
                IsDirty = true;
            }
        }

        /// <summary>
        /// Same as StackHorizontal on the vertical axis: each element's Top becomes the previous
        /// Top plus its DesiredSize height plus spacing, with the same 0.25 cut for groups carrying
        /// over to later gaps.
        /// </summary>
        public void StackVertical(double spacing)
        {
            if (selected_elements.Count > 1)
            {
                UIElement previous = null;
                foreach (UIElement uie in selected_elements)
                {
                    if (previous == null)
                    {
                        previous = uie;
                    }
                    else
                    {
                        if (previous is VelsatroMapGroup)
                        {
                            spacing = spacing - .25;
                        }
                        if (uie is VelsatroMapGroup)
                        {
                            spacing = spacing - .25;
                        }

                        SetTop(uie, GetTop(previous) + previous.DesiredSize.Height + spacing);
                        previous = uie;
                    }
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Stack the selected elements in reverse order.
        /// </summary>
        public void StackVerticalReverse()
        {
            if (selected_elements.Count > 1)
            {
                selected_elements.Reverse();
                StackVertical(0.0);
                selected_elements.Reverse();
                IsDirty = true;
            }
        }
        #endregion

        #region Align

        /// <summary>
        /// The first-selected element's Top is the reference and every other selected element gets
        /// the same Top. If the first element has no Top, NaN is copied to the rest.
        /// </summary>
        public void AlignTop()
        {
            if (selected_elements.Count > 1)
            {
                double? base_alignment = null;

                foreach (UIElement uie in selected_elements)
                {
                    if (base_alignment == null)
                        base_alignment = GetTop(uie);
                    else
                        SetTop(uie, base_alignment.GetValueOrDefault());

                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Lines up bottom edges with the first element using DesiredSize: Top = firstTop +
        /// (firstHeight − height). Example: first at Top 100, height 40 (bottom 140); an element 25
        /// high moves to Top 115.
        /// </summary>
        public void AlignBottom()
        {
            if (selected_elements.Count > 1)
            {
                double? base_alignment = null;
                double? element_height = null;
                foreach (UIElement uie in selected_elements)
                {
                    if (base_alignment == null)
                    {
                        base_alignment = GetTop(uie);
                        element_height = uie.DesiredSize.Height;
                    }
                    else
                        SetTop(uie, base_alignment.GetValueOrDefault() + (element_height.GetValueOrDefault() - uie.DesiredSize.Height));

                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Every other selected element takes the first-selected element's Left.
        /// </summary>
        public void AlignLeft()
        {
            if (selected_elements.Count > 1)
            {
                double? base_alignment = null;

                foreach (UIElement uie in selected_elements)
                {
                    if (base_alignment == null)
                        base_alignment = GetLeft(uie);
                    else
                        SetLeft(uie, base_alignment.GetValueOrDefault());

                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Lines up right edges with the first element: Left = firstLeft + (firstWidth − width).
        /// Example: first at Left 20, width 100 (right edge 120); an element 30 wide moves to 90.
        /// </summary>
        public void AlignRight()
        {
            if (selected_elements.Count > 1)
            {
                double? base_alignment = null;
                double? element_width = null;

                foreach (UIElement uie in selected_elements)
                {
                    if (base_alignment == null)
                    {
                        base_alignment = GetLeft(uie);
                        element_width = uie.DesiredSize.Width;
                    }
                    else
                        SetLeft(uie, base_alignment.GetValueOrDefault() + (element_width.GetValueOrDefault() - uie.DesiredSize.Width));

                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Lines up centres on the x axis with the first element: Left = firstLeft + (firstWidth −
        /// width)/2. Example: first at 20, width 100 (centre 70); an element 40 wide moves to 50,
        /// whose centre is also 70.
        /// </summary>
        public void AlignCenterHorizontal()
        {
            if (selected_elements.Count > 1)
            {
                double? base_alignment = null;
                double? element_width = null;

                foreach (UIElement uie in selected_elements)
                {
                    if (base_alignment == null)
                    {
                        base_alignment = GetLeft(uie);
                        element_width = uie.DesiredSize.Width;
                    }
                    else
                        SetLeft(uie, base_alignment.GetValueOrDefault() + ((element_width.GetValueOrDefault() - uie.DesiredSize.Width) / 2.0));

                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Lines up vertical centres with the first element: Top = firstTop + (firstHeight −
        /// height)/2.
        /// </summary>
        public void AlignCenterVertical()
        {
            if (selected_elements.Count > 1)
            {
                double? base_alignment = null;
                double? element_height = null;

                foreach (UIElement uie in selected_elements)
                {
                    if (base_alignment == null)
                    {
                        base_alignment = GetTop(uie);
                        element_height = uie.DesiredSize.Height;
                    }
                    else
                        SetTop(uie, base_alignment.GetValueOrDefault() + ((element_height.GetValueOrDefault() - uie.DesiredSize.Height) / 2.0));

                }
                IsDirty = true;
            }
        }
        #endregion

        #region Space Evenly

        /// <summary>
        /// The span runs from the first-selected element's Left to the last-selected element's
        /// right edge, in pick order rather than screen order. The free space is shared equally
        /// over Count−1 gaps and StackHorizontal applies it. Example: first at 0, last at 200 with
        /// width 50 (end 250), widths 50+30+50=130, so 120 free and 60 per gap. Zero free space
        /// skips the layout; negative space makes the elements overlap.
        /// </summary>
        public void EvenlySpaceHorizontally()
        {
            if (selected_elements.Count > 1)
            {
                double start = GetLeft(selected_elements[0]);
                double end = GetLeft(selected_elements[selected_elements.Count - 1]) + selected_elements[selected_elements.Count - 1].DesiredSize.Width;

                double elements_width = 0.0;
                double total_space = 0.0;
                foreach (UIElement uie in selected_elements)
                {
                    elements_width += uie.DesiredSize.Width;
                }
                total_space = end - start - (elements_width);

                if (total_space != 0)
                {
                    total_space = total_space / (selected_elements.Count - 1);
                    StackHorizontal(total_space);
                }
            }
        }
        /// <summary>
        /// The vertical version of EvenlySpaceHorizontally, using Top and DesiredSize height.
        /// IsDirty is set only through StackVertical, so a zero gap leaves it unchanged.
        /// </summary>
        public void EvenlySpaceVertically()
        {
            if (selected_elements.Count > 1)
            {
                double start = GetTop(selected_elements[0]);
                double end = GetTop(selected_elements[selected_elements.Count - 1]) + selected_elements[selected_elements.Count - 1].DesiredSize.Height;

                double elements_height = 0.0;
                double total_space = 0.0;
                foreach (UIElement uie in selected_elements)
                {
                    elements_height += uie.DesiredSize.Height;
                }
                total_space = end - start - (elements_height);

                if (total_space != 0)
                {
                    total_space = total_space / (selected_elements.Count - 1);
                    StackVertical(total_space);
                }
            }
        }

        /// <summary>
        /// Runs the two passes one after the other; each moves only its own axis, so the result
        /// spreads the elements along both.
        /// </summary>
        public void EvenlySpaceDiagonally()
        {
            EvenlySpaceHorizontally();
            EvenlySpaceVertically();
        }
        #endregion

        #region Increment
        /// <summary>
        /// Nudges every selected element 1 unit up; the Increment methods leave IsDirty unchanged.
        /// An element whose Top was never set stays at NaN.
        /// </summary>
        public void IncrementUp()
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    SetTop(uie, GetTop(uie) - 1.0);
                }
            }
        }

        /// <summary>
        /// Nudges the selection 1 unit down by adding to Top.
        /// </summary>
        public void IncrementDown()
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    SetTop(uie, GetTop(uie) + 1.0);
                }
            }
        }

        /// <summary>
        /// Nudges the selection 1 unit left by subtracting from Left.
        /// </summary>
        public void IncrementLeft()
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    SetLeft(uie, GetLeft(uie) - 1.0);
                }
            }
        }

        /// <summary>
        /// Nudges the selection 1 unit right by adding to Left.
        /// </summary>
        public void IncrementRight()
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    SetLeft(uie, GetLeft(uie) + 1.0);
                }
            }
        }
        #endregion

        #region Rotate

        /// <summary>
        /// Sets an absolute angle on every selected element. VelsatroMapText has its own
        /// RotationProperty; everything else uses VelsatroMapObject's.
        /// </summary>
        public void Rotate(double degrees)
        {
            // Sets the same absolute angle on all selected elements, including lines and groups,
            // which fall under VelsatroMapObject's property.
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapText)
                    {
                        uie.SetValue(VelsatroMapText.RotationProperty, degrees);
                    }
                    else
                    {
                        uie.SetValue(VelsatroMapObject.RotationProperty, degrees);
                    }
                }
                // just manually center text here.
                CenterText();
                IsDirty = true;
            }
        }

        /// <summary>
        /// Adds to the current angle of shapes and text only; lines and other elements are skipped,
        /// unlike Rotate. There is no wrap at 360: 350 plus 20 stores 370.
        /// </summary>
        public void RotateAdd(double degrees)
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapShape)
                    {
                        uie.SetValue(VelsatroMapObject.RotationProperty, (double)(uie.GetValue(VelsatroMapObject.RotationProperty)) + degrees);
                    }
                    else if (uie is VelsatroMapText)
                    {
                        uie.SetValue(VelsatroMapText.RotationProperty, (double)(uie.GetValue(VelsatroMapText.RotationProperty)) + degrees);
                    }
                }
                // just manually center text here.
                CenterText();
                IsDirty = true;
            }
        }
        #endregion

        #region Group and ungroup
        /// <summary>
        /// Counts the groups on the canvas and adds one, so numbers are not tracked: with Group1
        /// and Group2 present, ungrouping Group1 makes the next call return 2 and repeat an
        /// existing name.
        /// </summary>
        internal int GetNextGroupId()
        {
            return Children.OfType<VelsatroMapGroup>().Count() + 1;
        }

        /// <summary>
        /// Builds one VelsatroMapGroup around the selected VelsatroMapObject items and needs two or
        /// more selected. Members stay in Children but are hidden, and each stores its offset from
        /// the group's top-left corner so UnGroup can put it back. Other selected elements, such as
        /// free text, are left out and stay visible.
        /// </summary>
        public void Group()
        {
            // Needs two or more selected elements of any kind, so one map object plus one free
            // text still builds a one-member group.
            if (selected_elements.Count > 1)
            {
                // just a safe guard to not do extra work. 
                if (selected_elements.Exists(u => u is VelsatroMapGroup))
                {
                    MessageWindow mw = new MessageWindow("Cannot group a group inside of another group.");
                    // The message window's top-left is placed at half the viewport's width and
                    // height, taken in the canvas's own coordinates and converted to screen
                    // coordinates.
                    Point sp = this.PointToScreen(new Point((this.Parent as ScrollViewer).ViewportWidth / 2.0, (this.Parent as ScrollViewer).ViewportHeight / 2.0));
                    mw.Top = sp.Y;
                    mw.Left = sp.X;
                    mw.ShowDialog();
                    return;
                }
                
                VelsatroMapGroup emg = new VelsatroMapGroup();
                emg.Name = string.Format("Group{0}", GetNextGroupId());
                emg.ObjectText = emg.Name;
                emg.IsOnMap = true;
                emg.IsUnit = false;
                emg.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                emg.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                emg.Background = new RadialGradientBrush(Colors.WhiteSmoke, Colors.DimGray);
                emg.Border = Brushes.Black;
                emg.StrokeThickness = 1.0d;
                List<VelsatroMapObject> group_add = new List<VelsatroMapObject>();
                VelsatroMapObject uie_emo;
                // r starts as (0,0,0,0), not Rect.Empty. It is sized from the selection's first
                // element only if that element is a map object; otherwise each Union also takes in
                // the canvas origin.
                Rect r = new Rect();
                foreach (UIElement uie in selected_elements)
                {
                    
                    if (uie is VelsatroMapObject)
                    {
                        uie_emo = uie as VelsatroMapObject;
                        // Uses rendered ActualWidth/ActualHeight rather than DesiredSize. Example:
                        // A at (10,20) 50×30 and B at (100,40) 20×60 give r at (10,20), 110×80.
                        Rect uie_r = new Rect(Canvas.GetLeft(uie_emo), Canvas.GetTop(uie_emo), uie_emo.ActualWidth, uie_emo.ActualHeight);
                        if (selected_elements.IndexOf(uie) == 0)
                        {
                            r.X = uie_r.X;
                            r.Y = uie_r.Y;
                            r.Width = uie_r.Width;
                            r.Height = uie_r.Height;
                        }
                        else
                        {
                            r.Union(uie_r);
                        }
                        // Hidden, not Collapsed: members stay in Children and keep their layout
                        // space, but only the group is drawn.
                        uie_emo.Visibility = Visibility.Hidden;
                        group_add.Add(uie_emo);
                    }
                }
                emg.Children = group_add;
                // The selection is cleared before the group exists, so once emg.IsSelected is set
                // below, only the new group stays selected.
                DeselectAll();
                // set the offsets
                foreach (UIElement uie in emg.Children)
                {
                    if (uie is VelsatroMapObject)
                    {
                        (uie as VelsatroMapObject).GroupOffsetLeft = Canvas.GetLeft(uie) - r.X;
                        (uie as VelsatroMapObject).GroupOffsetTop = Canvas.GetTop(uie) - r.Y;
                    }
                }

                Canvas.SetLeft(emg, r.X);
                Canvas.SetTop(emg, r.Y);
                emg.Width = r.Width;
                emg.Height = r.Height;
                // The group reports its selection through the same handler as the other objects.
                emg.Selected += new RoutedEventHandler(emo_Selected);
                Children.Add(emg);
                emg.IsSelected = true;
            }
        }

        /// <summary>
        /// Breaks each selected group back into its members and ignores other selected elements.
        /// Each member is placed at the group's current Left/Top plus its stored offset, so a group
        /// moved to (200,150) puts the member with offset (90,20) at (290,170). Positions are not
        /// rotated; only each member's own angle picks up the group's, so 10 plus 30 gives 40.
        /// </summary>
        public void UnGroup()
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapGroup)
                    {
                        // create the offset Point
                        Point offset_point = new Point(Canvas.GetLeft(uie), Canvas.GetTop(uie));
                        // Every member is cast to VelsatroMapObject, which matches how Group fills
                        // the list.
                        foreach (VelsatroMapObject g_emo in (uie as VelsatroMapGroup).Children)
                        {
                            // add the rotation of the group.
                            g_emo.SetValue(VelsatroMapObject.RotationProperty, (double)g_emo.GetValue(VelsatroMapObject.RotationProperty) + (double)(uie as VelsatroMapGroup).GetValue(VelsatroMapObject.RotationProperty));
                            Point new_location = new Point(offset_point.X + g_emo.GroupOffsetLeft, offset_point.Y + g_emo.GroupOffsetTop);
                            Canvas.SetLeft(g_emo, new_location.X);
                            Canvas.SetTop(g_emo, new_location.Y);

                            g_emo.SetValue(VelsatroMapObject.VisibilityProperty, Visibility.Visible);

                            // set the ZIndex of the linked Text Block to above the element
                            Panel.SetZIndex(g_emo.LinkedTextBlock, Panel.GetZIndex(g_emo) + 1);
                            // remove the rotation for the text block
                            g_emo.LinkedTextBlock.RenderTransform = null;
                        }
                        (uie as VelsatroMapGroup).Children.Clear();
                        // The group is emptied and taken off the canvas; removing it does not
                        // change selected_elements, which DeselectAll below clears.
                        Children.Remove(uie);
                    }

                }
                DeselectAll();
            }
        }
        #endregion

        #region Scale
        /// <summary>
        /// Scales each selected shape's caption font so the text fits in 80% of the shape in both
        /// directions; other elements are skipped. The smaller of the two ratios wins: a shape
        /// 100×50 gives 80×40, and text 120×20 gives ratios 2 and 0.667, so a font of 18 becomes
        /// 12.
        /// </summary>
        public void AutosizeText()
        {
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapShape)
                    {
                        VelsatroMapShape ems = uie as VelsatroMapShape;
                        // we need to do this test before we measure
                        ems.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                        ems.LinkedTextBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                        // When shape and caption share an angle, the shape's set Width/Height and
                        // the caption's rendered size are used; otherwise both use DesiredSize.
                        bool same_rotation = ems.Rotation == ems.LinkedTextBlock.Rotation;
                        double shape_width = !same_rotation ? ems.DesiredSize.Width : ems.Width;
                        double shape_height = !same_rotation ? ems.DesiredSize.Height : ems.Height;
                        double block_width = !same_rotation ? ems.LinkedTextBlock.DesiredSize.Width : (!double.IsNaN(ems.LinkedTextBlock.ActualWidth) && ems.LinkedTextBlock.ActualWidth != 0 ? ems.LinkedTextBlock.ActualWidth : ems.LinkedTextBlock.DesiredSize.Width);
                        double block_height = !same_rotation ? ems.LinkedTextBlock.DesiredSize.Height : (!double.IsNaN(ems.LinkedTextBlock.ActualHeight) && ems.LinkedTextBlock.ActualHeight != 0 ? ems.LinkedTextBlock.ActualHeight : ems.LinkedTextBlock.DesiredSize.Height);
                        Size shape_size = new Size(shape_width * 0.8, shape_height * 0.8);
                        Size block_size = new Size(block_width, block_height);
                        double h_ratio = shape_size.Height / block_size.Height;
                        double w_ratio = shape_size.Width / block_size.Width;

                        double ratio = Math.Min(h_ratio, w_ratio);

                        ems.LinkedTextBlock.FontSize = ems.LinkedTextBlock.FontSize * ratio;
                    }
                }
                IsDirty = true;
            }
        }
        #endregion

        #region Text Properties

        /// <summary>
        /// Moves each selected shape's linked text block to the centre of the shape and records the
        /// offset on the block. Only VelsatroMapShape items are handled.
        /// </summary>
        public void CenterText()
        {
            // Example: a shape measuring 100×60 and a caption measuring 40×20 give the offset
            // (30,20), so the caption goes to the shape's Left+30, Top+20 and the block stores
            // (30,20). A caption bigger than the shape gets a negative offset and stays centred; a
            // NaN size counts as 0.
            if (selected_elements.Count > 0)
            {
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapShape)
                    {
                        VelsatroMapShape ems = uie as VelsatroMapShape;
                        ems.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                        ems.LinkedTextBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                        double shape_width = ems.DesiredSize.Width;
                        double shape_height = ems.DesiredSize.Height;
                        double block_width = !double.IsNaN(ems.LinkedTextBlock.DesiredSize.Width) ? ems.LinkedTextBlock.DesiredSize.Width : 0.0;
                        double block_height = !double.IsNaN(ems.LinkedTextBlock.DesiredSize.Height) ? ems.LinkedTextBlock.DesiredSize.Height : 0.0;
                        double location_x = (shape_width - block_width) / 2.0;
                        double location_y = (shape_height - block_height) / 2.0;
                        Canvas.SetLeft(ems.LinkedTextBlock, Canvas.GetLeft(ems) + location_x);
                        Canvas.SetTop(ems.LinkedTextBlock, Canvas.GetTop(ems) + location_y);
                        ems.LinkedTextBlock.UpdateOffsetValues(location_x, location_y);
                    }
                }
                IsDirty = true;
            }
        }

        /// <summary>
        /// Opens one text dialog for the whole selection. The first shape caption or free text is
        /// cloned as the reference, unless the dialog already has a text as its DataContext. Each
        /// later element that differs in a property turns off that field, and a later unit shape
        /// also turns off the text field; the reference itself is not checked for IsUnit. Only
        /// fields still turned on are copied back, and only on OK.
        /// </summary>
        public void SetMultipleTextProperties()
        {
            if (selected_elements.Count > 0)
            {
                TextPropertiesWindow tpw = new TextPropertiesWindow();
                tpw.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                tpw.Topmost = true;
                VelsatroMapShape emo = null;
                VelsatroMapText emt = null;
                // An VelsatroMapText already set as the dialog's DataContext serves as the
                // reference instead of a clone.
                VelsatroMapText tmp_emt = tpw.DataContext as VelsatroMapText;
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapShape)
                    {
                        if (tmp_emt == null)
                        {
                            // A clone is used so the dialog edits a copy; Cancel leaves every
                            // element untouched.
                            tmp_emt = (uie as VelsatroMapShape).LinkedTextBlock.Clone();
                        }
                        else
                        {
                            emo = uie as VelsatroMapShape;

                            if (emo.LinkedTextBlock.Text != tmp_emt.Text || emo.IsUnit)
                            {
                                tpw.IsTextEnabled = false;
                            }
                            if (emo.LinkedTextBlock.FontFamily != tmp_emt.FontFamily)
                            {
                                tpw.IsFamilyEnabled = false;
                            }
                            if (emo.LinkedTextBlock.FontSize != tmp_emt.FontSize)
                            {
                                tpw.IsSizeEnabled = false;
                            }
                            if (emo.LinkedTextBlock.FontStyle != tmp_emt.FontStyle)
                            {
                                tpw.IsStyleEnabled = false;
                            }
                            if (emo.LinkedTextBlock.FontWeight != tmp_emt.FontWeight)
                            {
                                tpw.IsWeightEnabled = false;
                            }
                        }
                    }
                    else if (uie is VelsatroMapText)
                    {
                        if (tmp_emt == null)
                        {
                            tmp_emt = ((uie as VelsatroMapText)).Clone();
                        }
                        else
                        {
                            emt = uie as VelsatroMapText;
                            if (emt.Text != tmp_emt.Text || !tpw.IsTextEnabled)
                            {
                                tpw.IsTextEnabled = false;
                            }
                            if (emt.FontFamily != tmp_emt.FontFamily)
                            {
                                tpw.IsFamilyEnabled = false;
                            }
                            if (emt.FontSize != tmp_emt.FontSize)
                            {
                                tpw.IsSizeEnabled = false;
                            }
                            if (emt.FontStyle != tmp_emt.FontStyle)
                            {
                                tpw.IsStyleEnabled = false;
                            }
                            if (emt.FontWeight != tmp_emt.FontWeight)
                            {
                                tpw.IsWeightEnabled = false;
                            }
                        }
                    }
                }
                // The dialog binds to the reference copy, and its edits are read back from tmp_emt
                // below.
                tpw.DataContext = tmp_emt;
                if ((bool)tpw.ShowDialog())
                {
                    foreach (UIElement uie in selected_elements)
                    {
                        if (uie is VelsatroMapShape)
                        {
                            emo = uie as VelsatroMapShape;
                            if (tpw.IsTextEnabled)
                            {
                                emo.LinkedTextBlock.Text = tmp_emt.Text;
                            }
                            if (tpw.IsFamilyEnabled)
                            {
                                emo.LinkedTextBlock.FontFamily = tmp_emt.FontFamily;
                            }
                            if (tpw.IsSizeEnabled)
                            {
                                emo.LinkedTextBlock.FontSize = tmp_emt.FontSize;
                            }
                            if (tpw.IsStyleEnabled)
                            {
                                emo.LinkedTextBlock.FontStyle = tmp_emt.FontStyle;
                            }
                            if (tpw.IsWeightEnabled)
                            {
                                emo.LinkedTextBlock.FontWeight = tmp_emt.FontWeight;
                            }
                        }
                        else if (uie is VelsatroMapText)
                        {
                            emt = uie as VelsatroMapText;
                            if (tpw.IsTextEnabled)
                            {
                                emt.Text = tmp_emt.Text;
                            }
                            if (tpw.IsFamilyEnabled)
                            {
                                emt.FontFamily = tmp_emt.FontFamily;
                            }
                            if (tpw.IsSizeEnabled)
                            {
                                emt.FontSize = tmp_emt.FontSize;
                            }
                            if (tpw.IsStyleEnabled)
                            {
                                emt.FontStyle = tmp_emt.FontStyle;
                            }
                            if (tpw.IsWeightEnabled)
                            {
                                emt.FontWeight = tmp_emt.FontWeight;
                            }
                        }
                    }
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Copy and paste
        /// <summary>
        /// Clones every selected text, line, image and shape and places each copy at the same Top,
        /// right beside its original (Left plus the original's DesiredSize width); other element
        /// types are not copied. Each unit copy goes through the rename window, or takes its last
        /// Result without asking once ApplyToAll is set. The copies then pass through AddObjects,
        /// keeping their set positions.
        /// </summary>
        public void Copy()
        {
            if (selected_elements.Count > 0)
            {
                // go through the selected_elements - and copy them, and add them to copied_elements
                List<UIElement> copied_elements = new List<UIElement>();
                // One window is used for all copies, so ApplyToAll and Result carry over from one
                // unit to the next.
                RenameCopiedUnitsWindow rw = new RenameCopiedUnitsWindow();
                foreach (UIElement uie in selected_elements)
                {
                    if (uie is VelsatroMapText)
                    {
                        VelsatroMapText new_uie = (uie as VelsatroMapText).Clone();
                        // offset
                        Canvas.SetTop(new_uie, Canvas.GetTop(uie));
                        Canvas.SetLeft(new_uie, Canvas.GetLeft(uie) + (uie as VelsatroMapText).DesiredSize.Width);
                        copied_elements.Add(new_uie);
                    }
                    else if (uie is VelsatroMapLine)
                    {
                        VelsatroMapLine new_uie = (uie as VelsatroMapLine).Clone();
                        // offset
                        Canvas.SetTop(new_uie, Canvas.GetTop(uie));
                        Canvas.SetLeft(new_uie, Canvas.GetLeft(uie) + (uie as VelsatroMapLine).DesiredSize.Width);
                        copied_elements.Add(new_uie);
                    }
                    else if (uie is VelsatroMapImage)
                    {
                        // Images are also handled as VelsatroMapShape, since their width comes from
                        // that cast, so this test must stay ahead of the VelsatroMapShape one.
                        VelsatroMapImage new_uie = (uie as VelsatroMapImage).Clone() as VelsatroMapImage;
                        // offset
                        Canvas.SetTop(new_uie, Canvas.GetTop(uie));
                        Canvas.SetLeft(new_uie, Canvas.GetLeft(uie) + (uie as VelsatroMapShape).DesiredSize.Width);
                        if (new_uie.IsUnit)
                        {
                            rw.SourceName = (uie as VelsatroMapImage).ObjectText;
                            if (rw.ApplyToAll)
                            {
                                new_uie.ObjectText = rw.Result;
                            }
                            else if ((bool)rw.ShowDialog())
                            {
                                new_uie.ObjectText = rw.Result;
                            }
                        }
                        copied_elements.Add(new_uie);
                    }
                    else if (uie is VelsatroMapShape)
                    {
                        VelsatroMapShape new_uie = (uie as VelsatroMapShape).Clone();
                        // offset
                        Canvas.SetTop(new_uie, Canvas.GetTop(uie));
                        Canvas.SetLeft(new_uie, Canvas.GetLeft(uie) + (uie as VelsatroMapShape).DesiredSize.Width);
                        if (new_uie.IsUnit)
                        {
                            rw.SourceName = (uie as VelsatroMapShape).ObjectText;
                            if (rw.ApplyToAll)
                            {
                                new_uie.ObjectText = rw.Result;
                            }
                            else if ((bool)rw.ShowDialog())
                            {
                                new_uie.ObjectText = rw.Result;
                            }
                        }
                        copied_elements.Add(new_uie);
                    }
                }
                AddObjects(copied_elements);
            }
        }
        #endregion

        #endregion

        #region Internal Methods and handlers
        #region MouseEntersUnit event
        /// <summary>
        /// Only attached for unit objects in AddObjects, so the sender is a map object and its
        /// ObjectText is sent on as the unit name.
        /// </summary>
        private void emo_MouseEnter(object sender, MouseEventArgs e)
        {
            RaiseMouseEntersUnitEvent((sender as VelsatroMapObject).ObjectText);
        }
        #endregion

        /// <summary>
        /// Turns the finished rubber line into a VelsatroMapLine. The box starts at Beginning.X
        /// with Top at the smaller Y, and its points are relative to that box. Example: Beginning
        /// (100,200), Ending (160,170) gives Left 100, Top 170, size 60×30, StartPoint (0,30) and
        /// EndPoint (60,0). If Ending.X is less than Beginning.X, EndPoint.X is negative while
        /// Width stays positive.
        /// </summary>
        private void creator_LostMouseCapture(object sender, MouseEventArgs e)
        {
            VelsatroMapLine new_uie = new VelsatroMapLine();
            // The name is worked out before the line is added, so its number counts only the lines
            // already on the canvas.
            new_uie.Name = GetNextVelsatroMapObjectName(MapObjectTypes.Line);
            new_uie.ObjectText = string.Empty;
            new_uie.IsOnMap = true;
            new_uie.IsUnit = false;
            new_uie.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            new_uie.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            new_uie.Visibility = Visibility.Visible;
            new_uie.Background = Brushes.Black;
            new_uie.Border = Brushes.Black;
            new_uie.StrokeThickness = 4.0d;
            // have to play straights
            new_uie.EndPoint = new Point(creator.Ending.X - creator.Beginning.X, creator.Beginning.Y < creator.Ending.Y ? creator.Ending.Y - creator.Beginning.Y : 0.0);
            new_uie.StartPoint = new Point(0.0, creator.Beginning.Y < creator.Ending.Y ? 0.0 : creator.Beginning.Y - creator.Ending.Y);
            Canvas.SetLeft(new_uie, creator.Beginning.X);
            Canvas.SetTop(new_uie, Math.Min(creator.Beginning.Y, creator.Ending.Y));
            new_uie.Height = Math.Abs(creator.Ending.Y - creator.Beginning.Y);
            new_uie.Width = Math.Abs(creator.Ending.X - creator.Beginning.X);
            AddObjects(new List<UIElement>(new UIElement[1]{new_uie}));
            // Disarms line drawing, so the next drag in Design mode makes a rubber-band selection
            // instead.
            create_line = false;
        }

        /// <summary>
        /// Each name is a type prefix plus the count of that type on the canvas plus one; shapes
        /// and units share the shape counter, and None or any other type uses the generic one.
        /// Example: three lines on the canvas give "eml4". OffMap items are not counted, so names
        /// can repeat after units leave the canvas.
        /// </summary>
        internal string GetNextVelsatroMapObjectName(MapObjectTypes type)
        {
            switch (type)
            {
                 
                case MapObjectTypes.Image:
                    return string.Format("emi{0}", GetNextImageId());
                case MapObjectTypes.Line:
                    return string.Format("eml{0}", GetNextLineId());
                case MapObjectTypes.Shape:
                case MapObjectTypes.Unit:
                    return string.Format("ems{0}", GetNextShapeId());
                case MapObjectTypes.Text:
                    return string.Format("emt{0}", GetNextTextId());
                case MapObjectTypes.None:
                default:
                    return string.Format("emo{0}", GetNextObjectId());

            }
        }

        /// <summary>
        /// Counts only Children. OfType also counts subclasses, so an image that is a
        /// VelsatroMapShape also raises the shape count.
        /// </summary>
        private int GetNextImageId()
        {
            return Children.OfType<VelsatroMapImage>().Count() + 1;
        }
        private int GetNextLineId()
        {
            return Children.OfType<VelsatroMapLine>().Count() + 1;
        }
        private int GetNextShapeId()
        {
            return Children.OfType<VelsatroMapShape>().Count() + 1;
        }
        private int GetNextTextId()
        {
            return Children.OfType<VelsatroMapText>().Count() + 1;
        }
        private int GetNextObjectId()
        {
            return Children.OfType<VelsatroMapObject>().Count() + 1;
        }
        #endregion

        /// <summary>
        /// Canvas point where a drag started; null when no drag is under way. It is set on a press
        /// on empty canvas or by SelectObject with a mouse event, and cleared on any move made
        /// without the left button.
        /// </summary>
        private Point? start_point = null;
        /// <summary>
        /// Set by other code in the assembly to make the next Design-mode drag draw a line;
        /// creator_LostMouseCapture clears it.
        /// </summary>
        internal bool create_line = false;
        /// <summary>
        /// Most recent adorners created in OnMouseMove; the creator's start and end points are read
        /// when its mouse capture is lost.
        /// </summary>
        private RubberbandSelector selector = null;
        private RubberlineCreator creator = null;
        /// <summary>
        /// Left/Top of the most recently selected element, as stored by SelectObject.
        /// </summary>
        private Point sel_element_origins;
    }
}
