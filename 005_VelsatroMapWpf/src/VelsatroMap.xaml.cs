/*
 * Hosts the map editor control: an inner map canvas, a toolbar, a filterable units list and a zoom
 * slider, switched between Design mode for editing and Display mode for viewing. Maps come from an
 * XML file, a stream, a DataTable or a database import. Each source is merged into the shared
 * column set from GetDataTableSchema and turned row by row into text, line, image and shape
 * objects. SaveMapXml walks the canvas and its off-map list back into the same columns and writes
 * XML with an embedded schema. The inner map's IsDirty flag is shared state: loading clears it,
 * saveFileBtn_Click clears it only when a file was written, and the close, open and mode-change
 * paths test it after calling that handler to learn whether a save happened. Mouse actions on unit
 * shapes and completed saves leave the control as bubbling routed events that carry the unit's
 * ObjectText or the saved path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    ///     Interaction logic for VelsatroMap.xaml
    /// </summary>
    public partial class VelsatroMap : UserControl
    {
        /// <summary>
        ///     The event that conveys the name (with path) of the map file that
        ///     has been saved to the hard drive. The generic handler accepts a
        ///     <see cref="FilePathRoutedEventArgs"/> that gives this information
        /// </summary>
        /// <remarks>
        ///     Implemented for the DragDrop association between the map and the
        ///     reference list.
        /// </remarks>
        public event FilePathEventHandler MapSaved
        {
            // Handlers are kept in the element's routed-event store under MapSavedEvent, not in a
            // delegate field. Because the event bubbles, any ancestor element can also listen with
            // AddHandler without holding a reference to this control.
            add { AddHandler(MapSavedEvent, value); }
            remove { RemoveHandler(MapSavedEvent, value); }
        }

        // Provide CLR accessors for the event
        private void RaiseMapSavedEvent(String path)
        {
            // Raised only after a save the user agreed to at a prompt: when leaving Design for
            // Display, or when closing or opening a map while there are unsaved changes. The path
            // passed is save_path, the full file name the save dialog returned.
            RaiseEvent(new FilePathRoutedEventArgs(MapSavedEvent, path));
        }

        /// <summary>
        ///     The event that conveys the unit name when the cusrsor enters the
        ///     unit from the map. The generic handler accepts a
        ///     <see cref="VelsatroUnitEventArgs"/> that gives this information
        /// </summary>
        public event VelsatroUnitEventHandler MouseEntersUnit
        {
            // Same routed-event pattern as MapSaved; listeners attach here instead of to the inner
            // map element, which raises its own enter event.
            add { AddHandler(MouseEntersUnitEvent, value); }
            remove { RemoveHandler(MouseEntersUnitEvent, value); }
        }

        // Provide CLR accessors for the event
        private void RaiseMouseEntersUnitEvent(string unit_name)
        {
            // Called only from map_MouseEntersUnit, which passes on the unit name that the inner
            // map reported.
            RaiseEvent(new VelsatroUnitEventArgs(MouseEntersUnitEvent, unit_name));
        }

        /// <summary>
        ///     The event that conveys the unit name when the user double clicks
        ///     the unit on the map. The generic handler accepts a
        ///     <see cref="VelsatroUnitEventArgs"/> that gives this information
        /// </summary>
        public event VelsatroUnitEventHandler MouseDoubleClicksUnit
        {
            // Fires only in Display mode, and only when the double-clicked element is itself a
            // unit shape; see OnMouseDoubleClick.
            add { AddHandler(MouseDoubleClicksUnitEvent, value); }
            remove { RemoveHandler(MouseDoubleClicksUnitEvent, value); }
        }

        // Provide CLR accessors for the event
        private void RaiseMouseDoubleClicksUnitEvent(string unit_name)
        {
            // unit_name is the shape's ObjectText, the same text GetUnitByname and SetUnitStatus
            // match on.
            RaiseEvent(new VelsatroUnitEventArgs(MouseDoubleClicksUnitEvent, unit_name));
        }

        /// <summary>
        ///     The event that conveys the unit name when the user right clicks
        ///     a unit on the map. The generic handler accepts a
        ///     <see cref="VelsatroUnitEventArgs"/> that gives this information
        /// </summary>
        public event VelsatroUnitEventHandler MouseRightClicksUnit
        {
            // Fires on right button release in Display mode over a unit shape; in Design mode the
            // right button opens the context menu instead.
            add { AddHandler(MouseRightClicksUnitEvent, value); }
            remove { RemoveHandler(MouseRightClicksUnitEvent, value); }
        }

        // Provide CLR accessors for the event
        private void RaiseMouseRightClicksUnitEvent(string unit_name)
        {
            // As with the double-click event, the payload is the unit shape's ObjectText, not its
            // element Name.
            RaiseEvent(new VelsatroUnitEventArgs(MouseRightClicksUnitEvent, unit_name));
        }


        /// <summary>
        ///     Primary read/write portion of the map
        /// </summary>
        /// <remarks>
        ///     The default constructor
        /// </remarks>
        public VelsatroMap()
        {
            // InitializeComponent must run first, because the named child elements such as map,
            // zoomSlider and the toolbar buttons exist only after it.
            InitializeComponent();
            // Because AddMapXml takes the loaded table's name only when MapName is empty, a map
            // opened before any close keeps this name; closeMapBtn_Click empties it when the close
            // button is used.
            this.map.MapName = "test_map";
        }

        /// <summary>
        ///     The directory of the map file on the hard drive
        /// </summary>
        public string MapPath
        {
            // Set to the full file name after a successful load by path or through the open
            // dialog, and passed to the open and save dialogs as their InitialDirectory. Defaults
            // to an empty string.
            get { return (string) GetValue(MapPathProperty); }
            set { SetValue(MapPathProperty, value); }
        }

        /// <summary>
        ///     Gets and sets the mode of the map
        /// </summary>
        public MapMode Mode
        {
            // The metadata callback runs MapModeChanged only when the new value differs from the
            // old one, so assigning the current mode again leaves borders, menus and buttons
            // untouched.
            get { return (MapMode) GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        ///     Gets and sets the zoom level of the map
        /// </summary>
        public double Zoom
        {
            // Kept in step with zoomSlider: MapZoomChanged pushes this value into the slider, and
            // zoomSlider_ValueChanged writes the slider value back only when it differs, which
            // ends the round trip after one pass.
            get { return (double) GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        /// <summary>
        ///     The routed event that conveys an save has completed
        /// </summary>
        public static readonly RoutedEvent MapSavedEvent = EventManager.RegisterRoutedEvent(
            "MapSaved", RoutingStrategy.Bubble,
            typeof(FilePathEventHandler), typeof(VelsatroMap));

        /// <summary>
        ///     The routed event that conveys when the cursor enters the unit 
        ///     object in map
        /// </summary>
        public static readonly RoutedEvent MouseEntersUnitEvent = EventManager.RegisterRoutedEvent(
            "MouseEntersUnit", RoutingStrategy.Bubble,
            typeof(VelsatroUnitEventHandler), typeof(VelsatroMap));

        /// <summary>
        ///     The routed event that conveys the double click on the unit object
        ///     in map
        /// </summary>
        public static readonly RoutedEvent MouseDoubleClicksUnitEvent = EventManager.RegisterRoutedEvent(
            "MouseDoubleClicksUnit", RoutingStrategy.Bubble,
            typeof(VelsatroUnitEventHandler), typeof(VelsatroMap));

        /// <summary>
        ///     The routed event that conveys the right click on the unit object
        ///     in the map
        /// </summary>
        public static readonly RoutedEvent MouseRightClicksUnitEvent = EventManager.RegisterRoutedEvent(
            "MouseRightClicksUnit", RoutingStrategy.Bubble,
            typeof(VelsatroUnitEventHandler), typeof(VelsatroMap));

        /// <summary>
        ///     The dependency for tracking the map path
        /// </summary>
        public static readonly DependencyProperty MapPathProperty =
            DependencyProperty.Register("MapPath", typeof (string), typeof (VelsatroMap),
                                        new FrameworkPropertyMetadata(string.Empty));

        // Declares the mode property, implements the ModeChanged callback
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof (MapMode), typeof (VelsatroMap),
                                        new FrameworkPropertyMetadata(MapMode.None, MapModeChanged));

        // Declaring the zoom property, implements the ZoomChanged callback
        public static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register("Zoom", typeof (double), typeof (VelsatroMap),
                                        new FrameworkPropertyMetadata(0.5, MapZoomChanged));

        /// <summary>
        ///     Stores drag/drops whenever accessing the Unit and/or Shape lists
        /// </summary>
        private DataObject drag_drop_data;

        /// <summary>
        ///     Stores the path where maps are saved
        /// </summary>
        protected string save_path = string.Empty;

        /// <summary>
        ///     Stores the path that contain shapes
        /// </summary>
        protected string img_path = string.Empty;

        /// <summary>
        ///     Handles the ModeChanged callback
        /// </summary>
        /// <param name="o">The dependency map</param>
        /// <param name="args">The arguments</param>
        private static void MapModeChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            (o as VelsatroMap).MapModeChanged(args);
        }

        /// <summary>
        ///     Hanldes the ZoomChanged callback
        /// </summary>
        /// <param name="o">The dependency map</param>
        /// <param name="args">The arguments</param>
        private static void MapZoomChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            (o as VelsatroMap).MapZoomChanged(args);
        }

        /// <summary>
        ///     Handles the MapModeChange event
        /// </summary>
        /// <param name="args"></param>
        private void MapModeChanged(DependencyPropertyChangedEventArgs args)
        {
            // The inner map receives the mode first. SetButtonVisibility then reads this control's
            // Mode, which already holds the new value when the callback runs, and resets the
            // toolbar to its no-selection layout.
            this.map.Mode = (MapMode) args.NewValue;
            SetButtonVisibility(0);

            switch ((MapMode) args.NewValue)
            {
                case MapMode.Design:
                    // The thick border and tinted background are the visible sign of Design mode;
                    // Display reverses both.
                    mapBorder.BorderThickness = new Thickness(4);
                    map.Background = Brushes.MistyRose;
                    // Display mode sets ContextMenu to null, so each later return to Design gets a
                    // new menu with Copy, a separator and Select All.
                    GetDesignModeContextMenu();
                    break;
                case MapMode.Display:
                    mapBorder.BorderThickness = new Thickness(0);
                    map.Background = Brushes.WhiteSmoke;
                    unitsGrd.Visibility = Visibility.Collapsed;
                    // Removing the menu also means OnMouseRightButtonDown finds no Copy item to
                    // update while displaying.
                    map.ContextMenu = null;

                    // The save prompt appears only when leaving for Display with unsaved edits.
                    // Answering No keeps IsDirty set, so a later close or open asks again.
                    if (map.IsDirty)
                        if (MessageBox.Show("This map has been modified. Do you want to save it?",
                                            "Save...", MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                            MessageBoxResult.Yes)
                        {
                            // saveFileBtn_Click clears IsDirty only if the user confirmed the save
                            // dialog, so the IsDirty test that follows tells whether a file was
                            // actually written before MapSaved is raised.
                            saveFileBtn_Click(saveFileBtn, new RoutedEventArgs());
                            if (!map.IsDirty)
                                RaiseMapSavedEvent(save_path);
                        }
                    break;
                case MapMode.None:
                    break;
                case MapMode.Satellite:
                    break;
            }
        }

        /// <summary>
        ///     Handles the mapZoomChanged event
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        /// <remarks>
        ///     The OPPOSITE of <see cref="zoomSlider_ValueChanged"/>
        /// </remarks> 
        private void MapZoomChanged(DependencyPropertyChangedEventArgs args)
        {
           this.zoomSlider.Value = Convert.ToDouble(args.NewValue);
        }

        /// <summary>
        ///     Adds the specified test shape
        /// </summary>
        /// <param name="ems"></param>
        public void AddTestShape(VelsatroMapShape ems)
        {
            // A single shape is wrapped in a one-item list because the inner map's AddObjects
            // takes a list.
            var unit = new List<UIElement>();
            unit.Add(ems);
            this.map.AddObjects(unit);
        }

        /// <summary>
        ///     Adds the list of test shapes
        /// </summary>
        /// <param name="emos">The list of objects to add</param>
        public void AddTestShape(List<UIElement> emos)
        {
            // Passes the caller's list straight through; an empty list adds nothing here.
            this.map.AddObjects(emos);
        }

        /// <summary>
        ///     Loads a map using an XML string
        /// </summary>
        /// <param name="xml_path">The XML file path</param>
        public void DisplayMap(String xml_path)
        {
            // AddMapXml takes no action for a null, empty or missing path, but IsDirty is still
            // cleared afterwards.
            AddMapXml(xml_path);
            this.map.IsDirty = false;
        }

        /// <summary>
        ///     Loads a map using an XML stream
        /// </summary>
        /// <param name="xml_file">The XML file stream</param>
        public void DisplayMap(Stream xml_file)
        {
            // Clearing IsDirty after the load means the freshly shown map does not trigger the
            // save prompts on close, open or the switch to Display.
            AddMapXml(xml_file);
            this.map.IsDirty = false;
        }

        /// <summary>
        ///     Loads a map using a DataTable
        /// </summary>
        /// <param name="xml_table">The map table</param>
        public void DisplayMap(DataTable xml_table)
        {
            // Same as the path and stream overloads, but the caller supplies the rows directly, so
            // no XML parsing or file error handling takes place.
            AddMapXml(xml_table);
            this.map.IsDirty = false;
        }

        /// <summary>
        ///     Adds a map from an XML file path
        /// </summary>
        /// <param name="xml_path">The XML path</param>
        internal void AddMapXml(String xml_path)
        {
            // A null or empty path is ignored silently; no message or log entry is produced.
            if (string.IsNullOrEmpty(xml_path))
                return;


            // A path that does not exist is also ignored without any message.
            if (File.Exists(xml_path))
            {
                try
                {
                    DataTable map = new DataTable();
                    // DataTable.ReadXml on a table with no columns needs the inline schema that
                    // SaveMapXml writes with XmlWriteMode.WriteSchema; a file without one throws
                    // and is reported by the catch below.
                    map.ReadXml(xml_path);
                    AddMapXml(map);
                    // MapPath changes only after the rows were handed to the map without an
                    // exception, so a failed load keeps the previous path.
                    this.MapPath = xml_path;
                }
                catch (Exception ex)
                {
                    // Errors go both to the Windows event log under "VelsatroMap" and to a message
                    // box.
                    string error = string.Format("Unable to load file path:\n\n{0}", ex.Message);
                    // The event log source is "VelsatroMap" here and in the stream and import
                    // paths, while per-row load failures inside the DataTable overload log under
                    // "Velsatro.Map".
                    EventLog.WriteEntry("VelsatroMap", error, EventLogEntryType.Error);
                    MessageBox.Show(error);
                }
            }
        }

        /// <summary>
        ///     Adds a map from an XML file stream
        /// </summary>
        /// <param name="xml_file"></param>
        internal void AddMapXml(Stream xml_file)
        {
            // A null stream is ignored. Reading starts from the stream's current position, and the
            // stream is not disposed here.
            if (xml_file == null) return;

            try
            {
                DataTable map = new DataTable();
                // Needs the same embedded schema as the file path overload. Unlike that overload,
                // success does not update MapPath, because there is no file name.
                map.ReadXml(xml_file);
                AddMapXml(map);
            }
            catch (Exception ex)
            {
                string error = string.Format("Unable to load file stream:\n\n{0}", ex.Message);
                EventLog.WriteEntry("VelsatroMap", error, EventLogEntryType.Error);
                MessageBox.Show(error);
            }
        }

        /// <summary>
        ///     Adds a map from a DataTable
        /// </summary>
        /// <param name="xml_table"></param>
        internal void AddMapXml(DataTable xml_table)
        {
            // Rows are turned into objects first and added to the canvas in a single AddObjects
            // call at the end; rows that fail are logged and skipped without stopping the rest.
            if (xml_table == null)
                return;

            // Merging into the fixed schema gives every expected column, so lookups such as
            // r["StartPointX"] and r["IsUnit"] find a column even when the source table lacks it,
            // with DBNull in those cells.
            var table = GetDataTableSchema();
            // MissingSchemaAction.Add keeps any extra source columns. They are never matched by
            // the column switches below, so their values are ignored.
            table.Merge(xml_table, false, MissingSchemaAction.Add);
            // One converter serves every brush column below. It parses the text form that
            // SaveMapXml stores, for example #FF000000 for black.
            BrushConverter c = new BrushConverter();

            // Define map properties
            if(string.IsNullOrEmpty(this.map.MapName))
                this.map.MapName = xml_table.TableName;

            // Starting at 1 means a map without a MapZoom value loads at full scale instead of
            // keeping the previous map's zoom. The slider change also updates Zoom through
            // zoomSlider_ValueChanged.
            zoomSlider.Value = 1;
            // Only the first row's MapZoom is read. SaveMapXml writes the same zoom into every
            // row, so any row would give the same value.
            if (table.Rows.Count > 0  && table.Rows[0]["MapZoom"] != DBNull.Value)
                zoomSlider.Value = double.Parse(table.Rows[0]["MapZoom"].ToString().Trim());


            // Add all other map objects
            var new_row = new List<UIElement>();

            // Guard for tables that lack an ObjectType column: each row is then treated as a
            // shape. After the merge, rows whose ObjectType is DBNull, such as database imports,
            // reach the final else branch anyway, because DBNull gives an empty string.
            if (!table.Columns.Contains("ObjectType"))
            {
                table.Columns.Add(new DataColumn("ObjectType", typeof (string)));
                foreach (DataRow r in table.Rows)
                    r["ObjectType"] = "VelsatroMapShape";
            }

            // Each row becomes one object. Its type decides which of the two column switches
            // applies, and a row's try block confines any parse failure to that row.
            foreach (DataRow r in table.Rows)
            {
                // Free text rows are only those with ObjectType VelsatroMapText. Text attached to
                // a shape or line comes back through that object's Txt and Font columns instead.
                if (r["ObjectType"].ToString().Trim() == "VelsatroMapText")
                {
                    try
                    {
                        // Every column with a value is applied in the order the table lists them.
                        // A column that matches no case, or holds DBNull, leaves the default.
                        var txt = new VelsatroMapText();

                        foreach (DataColumn column in r.Table.Columns)
                        {
                            // Skipping DBNull cells lets optional columns stay unset instead of
                            // failing at double.Parse or at the converters.
                            if (r[column] == DBNull.Value) continue;

                            switch (column.ColumnName)
                            {
                                case "ObjectName":
                                    // A blank name gets a generated one counting the text objects
                                    // parsed so far: with two texts already in new_row, the third
                                    // becomes emt3.
                                    txt.Name = string.IsNullOrEmpty(r[column].ToString().Trim())
                                                   ? string.Format("emt{0}", new_row.OfType<VelsatroMapText>().Count() + 1)
                                                   : r[column].ToString().Trim();
                                    break;
                                case "ObjectText":
                                    txt.Text = r[column].ToString().Trim();
                                    break;
                                case "TxtRotation":
                                    // Setting -1 first makes the real assignment a change even
                                    // when the stored angle already equals it, so whatever reacts
                                    // to a Rotation change runs for every loaded text.
                                    txt.Rotation = -1;
                                    txt.Rotation = double.Parse(r[column].ToString());
                                    break;
                                case "Background":
                                    // ConvertFromString returns null for a string like
                                    // "Transparent"? No: it returns the named brush, but the as
                                    // SolidColorBrush cast yields null for any non-solid brush the
                                    // string could describe.
                                    txt.Background =
                                        (c.ConvertFromString(r[column].ToString().Trim()) as SolidColorBrush);
                                    break;
                                case "Foreground":
                                    txt.Foreground =
                                        (c.ConvertFromString(r[column].ToString().Trim()) as SolidColorBrush);
                                    break;
                                case "CanvasTop":
                                    Canvas.SetTop(txt, double.Parse(r[column].ToString()));
                                    break;
                                case "CanvasLeft":
                                    Canvas.SetLeft(txt, double.Parse(r[column].ToString()));
                                    break;
                                case "IndexZ":
                                    // IndexZ is stored as an int column, so it is parsed with
                                    // int.Parse; the Trim guards against padding in hand-edited
                                    // files.
                                    Panel.SetZIndex(txt, int.Parse(r[column].ToString().Trim()));
                                    break;
                                case "TxtOffsetTop":
                                    txt.OffsetTop = double.Parse(r[column].ToString());
                                    break;
                                case "TxtOffsetLeft":
                                    txt.OffsetLeft = double.Parse(r[column].ToString());
                                    break;
                                case "FontFamily":
                                    txt.FontFamily = new FontFamily(r[column].ToString());
                                    break;
                                case "FontSize":
                                    txt.FontSize = double.Parse(r[column].ToString());
                                    break;
                                case "FontWeight":
                                    // FontWeight is saved as its OpenType weight number (700 for
                                    // Bold, 400 for Normal) and rebuilt from that number here.
                                    txt.FontWeight = FontWeight.FromOpenTypeWeight(int.Parse(r[column].ToString()));
                                    break;
                                case "FontStyle":
                                    // The style name saved by FontStyle.ToString, such as Italic,
                                    // is parsed back through FontStyleConverter.
                                    txt.FontStyle =
                                        (FontStyle)
                                        new FontStyleConverter().ConvertFromString(r[column].ToString().Trim());
                                    break;
                            }
                        }
                        // Fixed layout settings are applied after the column loop, so no row can
                        // override them.
                        txt.HorizontalAlignment = HorizontalAlignment.Left;
                        txt.VerticalAlignment = VerticalAlignment.Top;
                        txt.ClipToBounds = false;
                        txt.Visibility = Visibility.Visible;

                        // The text is added only when every column parsed; any exception skips the
                        // row in the catch below.
                        new_row.Add(txt);
                    }
                    catch (Exception ex)
                    {
                        // A failed text row is logged with the exception message and then dropped.
                        // The rest of the table keeps loading.
                        EventLog.WriteEntry("Velsatro.Map", string.Format("VelsatroMapText: {0}", ex.Message),
                                            EventLogEntryType.Error);
                        continue;
                    }
                }
                else
                {
                    // Shapes, lines and images share this branch. The ObjectType cell chooses the
                    // class, and every row with any other ObjectType, including an empty one,
                    // becomes a VelsatroMapShape.
                    try
                    {
                        VelsatroMapObject shap;
                        // A line's generated name counts the lines already parsed, so the first
                        // line is eml1.
                        if (r["ObjectType"].ToString().Trim() == "VelsatroMapLine")
                        {
                            // The generated name is only a default. ObjectName replaces it only
                            // for unit rows; see the ObjectName case below.
                            shap = new VelsatroMapLine()
                                       {
                                           Name = string.Format("eml{0}", new_row.OfType<VelsatroMapLine>().Count() + 1)
                                       };
                            if (string.IsNullOrEmpty(shap.Name))
                                shap.Name = "eml";

                            // Endpoints come in X/Y pairs and are applied only when both halves
                            // are present, because a Point needs both coordinates.
                            if (r["StartPointX"] != DBNull.Value && r["StartPointY"] != DBNull.Value)
                                (shap as VelsatroMapLine).StartPoint =
                                    new Point(double.Parse(r["StartPointX"].ToString().Trim()),
                                                   double.Parse(r["StartPointY"].ToString().Trim()));

                            if (r["EndPointX"] != DBNull.Value && r["EndPointY"] != DBNull.Value)
                                (shap as VelsatroMapLine).EndPoint =
                                    new Point(double.Parse(r["EndPointX"].ToString().Trim()),
                                                   double.Parse(r["EndPointY"].ToString().Trim()));
                        }
                        else if (r["ObjectType"].ToString().Trim() == "VelsatroMapImage")
                        {
                            // Images are named emi1, emi2 and so on in parse order. ImageType is
                            // read before the column loop, so the Background case below already
                            // knows which format to decode.
                            shap = new VelsatroMapImage()
                                       {
                                           Name = string.Format("emi{0}", new_row.OfType<VelsatroMapImage>().Count() + 1),
                                       };

                            (shap as VelsatroMapImage).ImageType = r["ImageType"] == DBNull.Value
                                                                      ? "PNG"
                                                                      : r["ImageType"].ToString();
                        }
                        else
                        {
                            // Plain shapes are named ems1, ems2 and so on, counting only the
                            // shapes parsed so far.
                            shap = new VelsatroMapShape()
                                       {
                                           Name = string.Format("ems{0}", new_row.OfType<VelsatroMapShape>().Count() + 1),
                                       };
                            // A saved brush is stored through its text form. An ImageBrush on a
                            // plain shape saves only its type name, which cannot be rebuilt, so
                            // such a row is dropped without a log entry.
                            if(r["Background"].ToString().Trim() == "System.Windows.Media.ImageBrush")
                                continue;
                        }

                        // Defaults come before the column loop, so a StrokeThickness column, when
                        // present, overrides the 2 set here.
                        shap.StrokeThickness = 2;
                        shap.HorizontalAlignment = HorizontalAlignment.Left;
                        shap.VerticalAlignment = VerticalAlignment.Top;
                        shap.ClipToBounds = false;
                        shap.Visibility = Visibility.Visible;

                        // Same column-driven pattern as the text branch; the case bodies assume
                        // the class picked above, such as the corner and side values on
                        // VelsatroMapShape.
                        foreach (DataColumn column in r.Table.Columns)
                        {
                            // DBNull cells keep the defaults set above or the ones the class
                            // starts with.
                            if (r[column] == DBNull.Value) continue;

                            switch (column.ColumnName)
                            {
                                case "ObjectName":
                                    // This continue moves to the next column: names from the file
                                    // apply only to unit rows, and other objects keep their
                                    // generated names. If IsUnit is DBNull, Convert.ToBoolean
                                    // throws and the catch drops the whole row.
                                    if(!Convert.ToBoolean(r["IsUnit"])) continue;
                                    // A 10-character unit name gets an emu prefix, so U123456789
                                    // becomes emuU123456789. Longer names are used as they are,
                                    // and shorter ones leave the generated ems name in place.
                                    if (r[column].ToString().Trim().Length == 10)
                                        shap.Name = string.Format("emu{0}", r[column].ToString().Trim());
                                    else if (r[column].ToString().Trim().Length > 10)
                                        shap.Name = r[column].ToString().Trim();
                                    break;
                                case "ObjectText":
                                    shap.ObjectText = r[column].ToString().Trim();
                                    break;
                                // Same -1 step as for text rotation, so the loaded angle always
                                // registers as a change.
                                case "Rotation":
                                    shap.Rotation = -1;
                                    shap.Rotation = double.Parse(r[column].ToString());
                                    break;
                                case "Height":
                                    shap.Height = double.Parse(r[column].ToString());
                                    break;
                                case "Width":
                                    shap.Width = double.Parse(r[column].ToString());
                                    break;
                                case "IsUnit":
                                    // The DBNull branch cannot be reached here because such cells
                                    // are skipped above; the effect is Convert.ToBoolean on the
                                    // stored bool.
                                    shap.IsUnit = r[column] == DBNull.Value ? false : Convert.ToBoolean(r[column]);
                                    break;
                                case "IsOnMap":
                                    shap.IsOnMap = r[column] == DBNull.Value ? false : Convert.ToBoolean(r[column]);
                                    break;
                                // Corner and side values exist only on VelsatroMapShape, images
                                // included. Line rows are saved without them, so their null cells
                                // never reach these casts.
                                case "BIH":
                                    (shap as VelsatroMapShape).BIH = double.Parse(r[column].ToString());
                                    // Each corner and side value is parsed as a double. A shape
                                    // row saved by SaveMapXml always holds all of them.
                                    break;
                                case "BIV":
                                    (shap as VelsatroMapShape).BIV = double.Parse(r[column].ToString());
                                    break;
                                case "BLH":
                                    (shap as VelsatroMapShape).BLH = double.Parse(r[column].ToString());
                                    break;
                                case "BLV":
                                    (shap as VelsatroMapShape).BLV = double.Parse(r[column].ToString());
                                    break;
                                case "BRH":
                                    (shap as VelsatroMapShape).BRH = double.Parse(r[column].ToString());
                                    break;
                                case "BRV":
                                    (shap as VelsatroMapShape).BRV = double.Parse(r[column].ToString());
                                    break;
                                case "LIH":
                                    (shap as VelsatroMapShape).LIH = double.Parse(r[column].ToString());
                                    break;
                                case "LIV":
                                    (shap as VelsatroMapShape).LIV = double.Parse(r[column].ToString());
                                    break;
                                case "RIH":
                                    (shap as VelsatroMapShape).RIH = double.Parse(r[column].ToString());
                                    break;
                                case "RIV":
                                    (shap as VelsatroMapShape).RIV = double.Parse(r[column].ToString());
                                    break;
                                case "TIH":
                                    (shap as VelsatroMapShape).TIH = double.Parse(r[column].ToString());
                                    break;
                                case "TIV":
                                    (shap as VelsatroMapShape).TIV = double.Parse(r[column].ToString());
                                    break;
                                case "TLH":
                                    (shap as VelsatroMapShape).TLH = double.Parse(r[column].ToString());
                                    break;
                                case "TLV":
                                    (shap as VelsatroMapShape).TLV = double.Parse(r[column].ToString());
                                    break;
                                case "TRH":
                                    (shap as VelsatroMapShape).TRH = double.Parse(r[column].ToString());
                                    break;
                                case "TRV":
                                    (shap as VelsatroMapShape).TRV = double.Parse(r[column].ToString());
                                    break;
                                // Only shape and image rows reach here with a Background value,
                                // since a plain shape whose Background names ImageBrush was
                                // already dropped.
                                case "Background":
                                    // For images, Background holds base64 image bytes from
                                    // GetBackgroundString. They are decoded into the ImageBrush
                                    // the image object already carries, and ImageType, set before
                                    // this loop, is passed along.
                                    if (r["ObjectType"].ToString().Trim() == "VelsatroMapImage")
                                        (shap.Background as ImageBrush).ImageSource = GetBackgroundBrush(r[column].ToString(),
                                            (shap as VelsatroMapImage).ImageType);
                                    else
                                        shap.Background = c.ConvertFromString(r[column].ToString().Trim()) as SolidColorBrush;
                                    break;
                                case "Border":
                                    // Border uses the same brush text form as Background. A
                                    // non-solid result becomes null through the as cast.
                                    shap.Border = c.ConvertFromString(r[column].ToString().Trim()) as SolidColorBrush;
                                    break;
                                case "StrokeEndCap":
                                    // Cap names such as Round or Flat are written by
                                    // PenLineCap.ToString on save and parsed back by name here.
                                    shap.StrokeEndLineCap = (PenLineCap)
                                                            Enum.Parse(typeof(PenLineCap), r[column].ToString().Trim());
                                    break;
                                case "StrokeStartCap":
                                    shap.StrokeStartLineCap = (PenLineCap)
                                                              Enum.Parse(typeof(PenLineCap), r[column].ToString().Trim());
                                    break;
                                case "StrokeThickness":
                                    shap.StrokeThickness = double.Parse(r[column].ToString().Trim());
                                    break;
                                case "CanvasTop":
                                    Canvas.SetTop(shap, double.Parse(r[column].ToString()));
                                    break;
                                case "CanvasLeft":
                                    Canvas.SetLeft(shap, double.Parse(r[column].ToString()));
                                    break;
                                case "IndexZ":
                                    // A higher IndexZ draws above siblings on the canvas; the
                                    // value round-trips from Panel.GetZIndex in SaveMapXml.
                                    Panel.SetZIndex(shap, int.Parse(r[column].ToString().Trim()));
                                    break;
                                case "TxtOffsetTop":
                                    // The Txt and Font columns of a shape row describe its
                                    // attached text block, not a separate map object.
                                    shap.LinkedTextBlock.OffsetTop = double.Parse(r[column].ToString());
                                    break;
                                case "TxtOffsetLeft":
                                    shap.LinkedTextBlock.OffsetLeft = double.Parse(r[column].ToString());
                                    break;
                                case "TxtRotation":
                                    // Same -1 step, applied to the linked text block's angle.
                                    shap.LinkedTextBlock.Rotation = -1;
                                    shap.LinkedTextBlock.Rotation = double.Parse(r[column].ToString());
                                    break;
                                case "Foreground":
                                    shap.LinkedTextBlock.Foreground =
                                        (c.ConvertFromString(r[column].ToString().Trim()) as SolidColorBrush);
                                    break;
                                case "FontFamily":
                                    shap.LinkedTextBlock.FontFamily = new FontFamily(r[column].ToString());
                                    break;
                                case "FontSize":
                                    shap.LinkedTextBlock.FontSize = double.Parse(r[column].ToString());
                                    break;
                                case "FontWeight":
                                    shap.LinkedTextBlock.FontWeight =
                                        FontWeight.FromOpenTypeWeight(int.Parse(r[column].ToString()));
                                    break;
                                case "FontStyle":
                                    shap.LinkedTextBlock.FontStyle =
                                        (FontStyle)
                                        new FontStyleConverter().ConvertFromString(r[column].ToString().Trim());
                                    break;
                                // Corner and side styles are saved as enum names and parsed with
                                // Enum.Parse, which throws for a name the enum lacks and so drops
                                // the row.
                                case "TopLeftStyle":
                                    (shap as VelsatroMapShape).TopLeftStyle = (CornerStyles)Enum.Parse(typeof(CornerStyles), r[column].ToString());
                                    break;
                                case "TopRightStyle":
                                    (shap as VelsatroMapShape).TopRightStyle = (CornerStyles)Enum.Parse(typeof(CornerStyles), r[column].ToString());
                                    break;
                                case "BottomLeftStyle":
                                    (shap as VelsatroMapShape).BottomLeftStyle = (CornerStyles)Enum.Parse(typeof(CornerStyles), r[column].ToString());
                                    break;
                                case "BottomRightStyle":
                                    (shap as VelsatroMapShape).BottomRightStyle = (CornerStyles)Enum.Parse(typeof(CornerStyles), r[column].ToString());
                                    break;
                                case "TopStyle":
                                    (shap as VelsatroMapShape).TopStyle = (SideStyles)Enum.Parse(typeof(SideStyles), r[column].ToString());
                                    break;
                                case "RightStyle":
                                    (shap as VelsatroMapShape).RightStyle = (SideStyles)Enum.Parse(typeof(SideStyles), r[column].ToString());
                                    break;
                                case "LeftStyle":
                                    (shap as VelsatroMapShape).LeftStyle = (SideStyles)Enum.Parse(typeof(SideStyles), r[column].ToString());
                                    break;
                                case "BottomStyle":
                                    (shap as VelsatroMapShape).BottomStyle = (SideStyles)Enum.Parse(typeof(SideStyles), r[column].ToString());
                                    break;
                            }
                        }
                        
                        // Added to the pending list only after every column succeeded, so the
                        // generated name counts above include successful objects only.
                        new_row.Add(shap);
                    }
                    catch (Exception ex)
                    {
                        // Lines, images and shapes all log under the VelsatroMapObject label,
                        // whichever class the row had.
                        EventLog.WriteEntry("Velsatro.Map", string.Format("VelsatroMapObject: {0}",ex.Message),
                                            EventLogEntryType.Error);
                        continue;
                    }
                }
            }

            // All parsed objects go to the map in one call; with no valid rows an empty list is
            // passed.
            this.map.AddObjects(new_row);
        }

        /// <summary>
        ///     Programmaticly saves the map file to an XML format
        /// </summary>
        /// <param name="path">The save path for the xml file</param>
        public void SaveMapXml(string path)
        {
            // DataTable.WriteXml needs a table name, and this table is named after MapName, so
            // an empty MapName falls back to the file name.
            DataTable output = GetDataTableSchema();
            // A table named after a non-empty MapName keeps that name. Only an empty MapName takes
            // the file name without its extension, so C:\maps\yard.map5 gives yard.
            if (string.IsNullOrEmpty(output.TableName))
                output.TableName = System.IO.Path.GetFileNameWithoutExtension(path);
            // Children are written first and off-map entries afterwards, each as one row sharing
            // the schema that AddMapXml merges into on load.
            if (this.map.Children.Count > 0)
            {
                foreach (UIElement ui in this.map.Children)
                {
                    // Every row repeats the map name and current zoom. AddMapXml reads the zoom
                    // from the first row only.
                    var row = output.NewRow();
                    row["MapName"] = output.TableName;
                    // The saved zoom comes from the slider, which the Zoom property mirrors.
                    row["MapZoom"] = zoomSlider.Value;
                    row["IndexZ"] = Panel.GetZIndex(ui);
                    row["CanvasTop"] = Canvas.GetTop(ui);
                    row["CanvasLeft"] = Canvas.GetLeft(ui);

                    // Text that has a LinkedMapObject belongs to a shape or line and is saved
                    // through that object's row. It matches no branch, keeps a DBNull ObjectType,
                    // and is not written.
                    if (ui is VelsatroMapText && string.IsNullOrEmpty((ui as VelsatroMapText).LinkedMapObject))
                    {
                        var txt = ui as VelsatroMapText;
                        row["ObjectType"] = "VelsatroMapText";

                        // The reflection loop visits each public property of the class and writes
                        // only the names listed in the switch, so a renamed property silently
                        // stops being saved.
                        foreach (var pi in typeof(VelsatroMapText).GetProperties())
                        {
                            var propinfo = pi.Name;
                            switch (propinfo)
                            {
                                case "Name":
                                    row["ObjectName"] = txt.Name;
                                    break;
                                case "Text":
                                    row["ObjectText"] = txt.Text;
                                    break;
                                case "Rotation":
                                    row["TxtRotation"] = txt.Rotation;
                                    break;
                                case "Background":
                                    // The Background column is a string column, so the brush is
                                    // kept in its text form, which AddMapXml parses back with
                                    // BrushConverter.
                                    row["Background"] = txt.Background;
                                    break;
                                case "Foreground":
                                    row["Foreground"] = txt.Foreground;
                                    break;
                                case "OffsetLeft":
                                    row["TxtOffsetLeft"] = txt.OffsetLeft;
                                    break;
                                case "OffsetTop":
                                    row["TxtOffsetTop"] = txt.OffsetTop;
                                    break;
                                case "FontFamily":
                                    row["FontFamily"] = txt.FontFamily.ToString().Trim();
                                    break;
                                case "FontSize":
                                    row["FontSize"] = txt.FontSize;
                                    break;
                                case "FontWeight":
                                    // Saved as the OpenType number (Bold is 700) so it fits the
                                    // int FontWeight column and round-trips through
                                    // FontWeight.FromOpenTypeWeight.
                                    row["FontWeight"] = txt.FontWeight.ToOpenTypeWeight();
                                    break;
                                case "FontStyle":
                                    row["FontStyle"] = txt.FontStyle.ToString().Trim();
                                    break;
                            }
                        }
                    }
                    else if (ui is VelsatroMapLine)
                    {
                        var line = ui as VelsatroMapLine;
                        // Lines are tested before VelsatroMapShape. A line row never gets the
                        // corner or side columns, which the loader's casts to VelsatroMapShape
                        // depend on.
                        row["ObjectType"] = "VelsatroMapLine";

                        foreach (var pi in typeof(VelsatroMapLine).GetProperties())
                        {
                            var propinfo = pi.Name;
                            switch (propinfo)
                            {
                                case "Name":
                                    row["ObjectName"] = line.Name;
                                    break;
                                case "Height":
                                    row["Height"] = line.Height;
                                    break;
                                case "Width":
                                    row["Width"] = line.Width;
                                    break;
                                case "Background":
                                    // Stored in text form like every other brush.
                                    row["Background"] = line.Background;
                                    break;
                                case "Border":
                                    row["Border"] = line.Border;
                                    break;
                                case "StrokeEndLineCap":
                                    row["StrokeEndCap"] = line.StrokeEndLineCap.ToString();
                                    break;
                                case "StrokeStartLineCap":
                                    row["StrokeStartCap"] = line.StrokeStartLineCap.ToString();
                                    break;
                                case "StrokeThickness":
                                    row["StrokeThickness"] = line.StrokeThickness;
                                    break;
                                case "IsUnit":
                                    // Lines are always written as non-units that sit on the map,
                                    // whatever the line object holds.
                                    row["IsUnit"] = false;
                                    break;
                                case "IsOnMap":
                                    row["IsOnMap"] = true;
                                    break;
                                // Each Point is split into X and Y columns. AddMapXml rebuilds it
                                // only when both halves are present.
                                case "StartPoint":
                                    row["StartPointX"] = line.StartPoint.X;
                                    row["StartPointY"] = line.StartPoint.Y;
                                    break;
                                case "EndPoint":
                                    row["EndPointX"] = line.EndPoint.X;
                                    row["EndPointY"] = line.EndPoint.Y;
                                    break;
                            }
                        }
                        
                        // The attached text keeps its own offsets, rotation and font, so a reload
                        // can place it relative to its line.
                        if (line.LinkedTextBlock != null)
                        {
                            row["ObjectText"] = line.LinkedTextBlock.Text;
                            row["TxtOffsetLeft"] = line.LinkedTextBlock.OffsetLeft;
                            row["TxtOffsetTop"] = line.LinkedTextBlock.OffsetTop;
                            row["TxtRotation"] = line.LinkedTextBlock.Rotation;
                            row["FontFamily"] = line.LinkedTextBlock.FontFamily.ToString().Trim();
                            row["FontSize"] = line.LinkedTextBlock.FontSize;
                            row["FontWeight"] = line.LinkedTextBlock.FontWeight.ToOpenTypeWeight();
                            row["FontStyle"] = line.LinkedTextBlock.FontStyle.ToString().Trim();
                        }
                    }
                    else if (ui is VelsatroMapShape)
                    {
                        var shp = ui as VelsatroMapShape;
                        // VelsatroMapImage is handled inside this branch. The image check decides
                        // both the ObjectType and how Background is written, and ImageType stays
                        // empty for plain shapes.
                        row["ObjectType"] = (ui is VelsatroMapImage) ? "VelsatroMapImage" : "VelsatroMapShape";
                        // For plain shapes ImageType is stored as an empty string, not DBNull.
                        row["ImageType"] = (ui is VelsatroMapImage) ? (ui as VelsatroMapImage).ImageType : string.Empty;
                        
                        foreach (var pi in typeof(VelsatroMapShape).GetProperties())
                        {
                            var propinfo = pi.Name;
                            switch (propinfo)
                            {
                                case "Name":
                                    row["ObjectName"] = shp.Name;
                                    break;
                                case "Rotation":
                                    row["Rotation"] = shp.Rotation;
                                    break;
                                case "Height":
                                    row["Height"] = shp.Height;
                                    break;
                                case "Width":
                                    row["Width"] = shp.Width;
                                    break;
                                case "Background":
                                    // Image pixels are re-encoded as base64 in the format named by
                                    // ImageType. Other shapes store their brush's text form.
                                    if (ui is VelsatroMapImage)
                                        row["Background"] =
                                            GetBackgroundString(shp.Background as ImageBrush,
                                                                (shp as VelsatroMapImage).ImageType);
                                    else
                                        row["Background"] = shp.Background;
                                    break;
                                case "Border":
                                    row["Border"] = shp.Border;
                                    break;
                                case "IsUnit":
                                    row["IsUnit"] = shp.IsUnit;
                                    break;
                                case "IsOnMap":
                                    row["IsOnMap"] = shp.IsOnMap;
                                    break;
                                case "TopLeftStyle":
                                    // Enum values put into a string column are stored by name,
                                    // matching the Enum.Parse calls in AddMapXml.
                                    row["TopLeftStyle"] = shp.TopLeftStyle;
                                    break;
                                case "TopRightStyle":
                                    row["TopRightStyle"] = shp.TopRightStyle;
                                    break;
                                case "BottomLeftStyle":
                                    row["BottomLeftStyle"] = shp.BottomLeftStyle;
                                    break;
                                case "BottomRightStyle":
                                    row["BottomRightStyle"] = shp.BottomRightStyle;
                                    break;
                                case "TopStyle":
                                    row["TopStyle"] = shp.TopStyle;
                                    break;
                                case "RightStyle":
                                    row["RightStyle"] = shp.RightStyle;
                                    break;
                                case "LeftStyle":
                                    row["LeftStyle"] = shp.LeftStyle;
                                    break;
                                case "BottomStyle":
                                    row["BottomStyle"] = shp.BottomStyle;
                                    break;
                                case "BIH":
                                    row["BIH"] = shp.BIH;
                                    break;
                                case "BIV":
                                    row["BIV"] = shp.BIV;
                                    break;
                                case "BLH":
                                    row["BLH"] = shp.BLH;
                                    break;
                                case "BLV":
                                    row["BLV"] = shp.BLV;
                                    break;
                                case "BRH":
                                    row["BRH"] = shp.BRH;
                                    break;
                                case "BRV":
                                    row["BRV"] = shp.BRV;
                                    break;
                                case "LIH":
                                    row["LIH"] = shp.LIH;
                                    break;
                                case "LIV":
                                    row["LIV"] = shp.LIV;
                                    break;
                                case "RIH":
                                    row["RIH"] = shp.RIH;
                                    break;
                                case "RIV":
                                    row["RIV"] = shp.RIV;
                                    break;
                                case "TIH":
                                    row["TIH"] = shp.TIH;
                                    break;
                                case "TIV":
                                    row["TIV"] = shp.TIV;
                                    break;
                                case "TLH":
                                    row["TLH"] = shp.TLH;
                                    break;
                                case "TLV":
                                    row["TLV"] = shp.TLV;
                                    break;
                                case "TRH":
                                    row["TRH"] = shp.TRH;
                                    break;
                                case "TRV":
                                    row["TRV"] = shp.TRV;
                                    break;
                            }
                        }

                        // The linked block's text goes in ObjectText, overwriting nothing else,
                        // because the property switch above writes no ObjectText for shapes.
                        if (shp.LinkedTextBlock != null)
                        {
                            row["ObjectText"] = shp.LinkedTextBlock.Text;
                            row["TxtOffsetLeft"] = shp.LinkedTextBlock.OffsetLeft;
                            row["TxtOffsetTop"] = shp.LinkedTextBlock.OffsetTop;
                            row["TxtRotation"] = shp.LinkedTextBlock.Rotation;
                            row["FontFamily"] = shp.LinkedTextBlock.FontFamily.ToString().Trim();
                            row["FontSize"] = shp.LinkedTextBlock.FontSize;
                            row["FontWeight"] = shp.LinkedTextBlock.FontWeight.ToOpenTypeWeight();
                            row["FontStyle"] = shp.LinkedTextBlock.FontStyle.ToString().Trim();
                        }  
                    }

                    // Elements that matched no branch, such as linked text or any other element
                    // type, keep a DBNull ObjectType and are left out of the file.
                    if(row["ObjectType"] != DBNull.Value)
                        output.Rows.Add(row);
                }
            }

            // Off-map entries are saved only when they are shapes with ObjectText. They are always
            // typed VelsatroMapShape, with the brush's string form as Background.
            if (this.map.OffMap.Count > 0)
            {
                // The off-map list holds units not placed on the canvas. They are still written,
                // so GetUnitByname can find them again after a reload.
                foreach (UIElement ui in this.map.OffMap)
                {
                    var row = output.NewRow();
                    row["MapName"] = output.TableName;
                    row["MapZoom"] = zoomSlider.Value;
                    row["IndexZ"] = Panel.GetZIndex(ui);
                    row["CanvasTop"] = Canvas.GetTop(ui);
                    row["CanvasLeft"] = Canvas.GetLeft(ui);

                    // Off-map rows take no ImageType and never use GetBackgroundString, even for
                    // an image object.
                    if (ui is VelsatroMapShape && !string.IsNullOrEmpty((ui as VelsatroMapShape).ObjectText))
                    {
                        var shp = ui as VelsatroMapShape;
                        row["ObjectType"] = "VelsatroMapShape";

                        foreach (var pi in typeof(VelsatroMapShape).GetProperties())
                        {
                            var propinfo = pi.Name;
                            switch (propinfo)
                            {
                                case "Name":
                                    row["ObjectName"] = shp.Name;
                                    break;
                                case "Rotation":
                                    row["Rotation"] = shp.Rotation;
                                    break;
                                case "Height":
                                    row["Height"] = shp.Height;
                                    break;
                                case "Width":
                                    row["Width"] = shp.Width;
                                    break;
                                case "Background":
                                    // Stored in the brush's text form, the same way as on-canvas
                                    // shapes.
                                    row["Background"] = shp.Background;
                                    break;
                                case "Border":
                                    row["Border"] = shp.Border;
                                    break;
                                case "IsUnit":
                                    row["IsUnit"] = shp.IsUnit;
                                    break;
                                case "IsOnMap":
                                    row["IsOnMap"] = shp.IsOnMap;
                                    break;
                                case "TopLeftStyle":
                                    row["TopLeftStyle"] = shp.TopLeftStyle;
                                    break;
                                case "TopRightStyle":
                                    row["TopRightStyle"] = shp.TopRightStyle;
                                    break;
                                case "BottomLeftStyle":
                                    row["BottomLeftStyle"] = shp.BottomLeftStyle;
                                    break;
                                case "BottomRightStyle":
                                    row["BottomRightStyle"] = shp.BottomRightStyle;
                                    break;
                                case "TopStyle":
                                    row["TopStyle"] = shp.TopStyle;
                                    break;
                                case "RightStyle":
                                    row["RightStyle"] = shp.RightStyle;
                                    break;
                                case "LeftStyle":
                                    row["LeftStyle"] = shp.LeftStyle;
                                    break;
                                case "BottomStyle":
                                    row["BottomStyle"] = shp.BottomStyle;
                                    break;
                                case "BIH":
                                    row["BIH"] = shp.BIH;
                                    break;
                                case "BIV":
                                    row["BIV"] = shp.BIV;
                                    break;
                                case "BLH":
                                    row["BLH"] = shp.BLH;
                                    break;
                                case "BLV":
                                    row["BLV"] = shp.BLV;
                                    break;
                                case "BRH":
                                    row["BRH"] = shp.BRH;
                                    break;
                                case "BRV":
                                    row["BRV"] = shp.BRV;
                                    break;
                                case "LIH":
                                    row["LIH"] = shp.LIH;
                                    break;
                                case "LIV":
                                    row["LIV"] = shp.LIV;
                                    break;
                                case "RIH":
                                    row["RIH"] = shp.RIH;
                                    break;
                                case "RIV":
                                    row["RIV"] = shp.RIV;
                                    break;
                                case "TIH":
                                    row["TIH"] = shp.TIH;
                                    break;
                                case "TIV":
                                    row["TIV"] = shp.TIV;
                                    break;
                                case "TLH":
                                    row["TLH"] = shp.TLH;
                                    break;
                                case "TLV":
                                    row["TLV"] = shp.TLV;
                                    break;
                                case "TRH":
                                    row["TRH"] = shp.TRH;
                                    break;
                                case "TRV":
                                    row["TRV"] = shp.TRV;
                                    break;
                            }
                        }

                        if (shp.LinkedTextBlock != null)
                        {
                            row["ObjectText"] = shp.LinkedTextBlock.Text;
                            row["TxtOffsetLeft"] = shp.LinkedTextBlock.OffsetLeft;
                            row["TxtOffsetTop"] = shp.LinkedTextBlock.OffsetTop;
                            row["TxtRotation"] = shp.LinkedTextBlock.Rotation;
                            row["FontFamily"] = shp.LinkedTextBlock.FontFamily.ToString().Trim();
                            row["FontSize"] = shp.LinkedTextBlock.FontSize;
                            row["FontWeight"] = shp.LinkedTextBlock.FontWeight.ToOpenTypeWeight();
                            row["FontStyle"] = shp.LinkedTextBlock.FontStyle.ToString().Trim();
                        }
                        
                        // Rows are added only inside this branch, so off-map entries without
                        // ObjectText produce no row.
                        output.Rows.Add(row);
                    }
                }
            }

            // WriteSchema embeds the column definitions, which the DataTable.ReadXml calls in
            // AddMapXml need in order to read the file back. An existing file at path is
            // overwritten.
            output.WriteXml(path, XmlWriteMode.WriteSchema);
        }
        

        /// <summary>
        ///     Displays the import source selection, converts the info retrieved
        ///     from that source into units and adds them to the map
        /// </summary>
        public void ImportUnitsFrom()
        {
            // Nothing is imported unless the dialog returns true; closing or cancelling it leaves
            // the map as it is.
            var dialog = new ImportSelectionDialog();
            // ShowDialog returns a nullable bool, and GetValueOrDefault turns null into false.
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                var table = new DataTable();

                // ImportingPath is a connection string for the two database sources and a file
                // path for a map file.
                switch (dialog.ImportingFrom)
                {
                    case ImportSource.V4_Database:
                        // The adapter opens and closes the connection itself during Fill. The
                        // finally block closes it again even when Fill throws.
                        OleDbConnection old_conn = new OleDbConnection(dialog.ImportingPath);
                        // The query renames database fields to map columns. MapName is the
                        // constant V4Import, ObjectText the unit id, ObjectName the sort value,
                        // Width and Height the size values times ten (a width of 12 becomes
                        // 120.0), IsUnit true and IsOnMap false. No ObjectType is selected, so
                        // each row loads as a VelsatroMapShape.
                        OleDbCommand old_comm = new OleDbCommand(
                            "SELECT 'V4Import' AS MapName, Units.Unit_id AS ObjectText, Units.Unit_sort AS ObjectName, CAST(UnitSize.Width * 10 AS float(53)) AS Width, CAST(UnitSize.Length * 10 AS float(53)) AS Height, CAST(1 AS bit) AS IsUnit, CAST(0 AS bit) AS IsOnMap FROM Location INNER JOIN Entity ON Location.EntityID = Entity.EntityID INNER JOIN Units ON Location.LocationID = Units.LocationID INNER JOIN UnitSize ON Units.Size = UnitSize.Size ORDER BY Units.Unit_sort",
                            old_conn);
                        OleDbDataAdapter old_adap = new OleDbDataAdapter(old_comm);

                        try
                        {
                            // Rows arrive ordered by the sort value, so the generated ems names
                            // follow that order for units whose ObjectName length does not replace
                            // them.
                            old_adap.Fill(table);
                            // The table takes the first row's MapName without spaces, so North
                            // Yard becomes NorthYard. An empty result makes Rows[0] throw, and the
                            // catch only logs it.
                            table.TableName = table.Rows[0]["MapName"].ToString().Replace(" ", string.Empty);
                        }
                        catch (Exception ex)
                        {
                            // Failures are logged but not shown. AddMapXml still runs on whatever
                            // rows were filled, possibly none.
                            EventLog.WriteEntry("VelsatroMap", ex.Message, EventLogEntryType.Error);
                        }
                        finally
                        {
                            // Closing in finally runs on both the success and the failure path
                            // before the rows are loaded.
                            old_conn.Close();
                        }
                        // The imported units pass through the same merge and row parsing as a map
                        // file. IsUnit true with a 10-character or longer sort value sets the
                        // object name.
                        AddMapXml(table);
                        break;
                    case ImportSource.V5_Database:
                        // Same flow as the older database source, using the SQL client classes
                        // instead of OLE DB.
                        SqlConnection new_conn = new SqlConnection(dialog.ImportingPath);
                        // Same column aliases as the older query, but MapName comes from the
                        // business name and the sizes from the Sizes table, each still multiplied
                        // by ten.
                        SqlCommand new_comm = new SqlCommand(
                            "SELECT Entity.BusinessName AS MapName, Units.UnitName AS ObjectText, Units.UnitSort AS ObjectName, CAST(Sizes.MapX * 10 AS float(53)) AS Width, CAST(Sizes.MapY * 10 AS float(53)) AS Height, CAST(1 AS bit) AS IsUnit, CAST(0 AS bit) AS IsOnMap FROM Location INNER JOIN Entity ON Location.EntityID = Entity.EntityID INNER JOIN Units ON Location.LocationID = Units.LocationID INNER JOIN Sizes ON Units.SizeID = Sizes.SizeID ORDER BY Units.UnitSort",
                            new_conn);
                        SqlDataAdapter new_adap = new SqlDataAdapter(new_comm);

                        try
                        {
                            new_adap.Fill(table);
                            // A business name with spaces loses them, and an empty result throws
                            // here and is only logged.
                            table.TableName = table.Rows[0]["MapName"].ToString().Replace(" ", string.Empty);
                        }
                        catch (Exception ex)
                        {
                            EventLog.WriteEntry("VelsatroMap", ex.Message, EventLogEntryType.Error);
                        }
                        finally
                        {
                            new_conn.Close();
                        }
                        AddMapXml(table);
                        break;
                    // A map file import adds its objects to the current map through the path
                    // overload of AddMapXml. MapPath then points at the imported file.
                    case ImportSource.V5_MapFile:
                        AddMapXml(dialog.ImportingPath);
                        break;
                }
            }
        }
        
        /// <summary>
        ///     Changes the status of the map objects to the specific status color
        /// </summary>
        /// <param name="space_delimited_unitnames">List of unitnames</param>
        /// <param name="background">The status color</param>
        public void SetUnitStatus(string space_delimited_unitnames, System.Windows.Media.Color background)
        {
            // Converting the Color through its text form (for example #FFFF0000 for red) gives a
            // SolidColorBrush that each matched unit receives as its background.
            var converter = new BrushConverter();

            // An input of only spaces returns at once.
            if (string.IsNullOrEmpty(space_delimited_unitnames.Trim())) return;
            // Runs of spaces produce no empty names: "101  102 103" gives three names.
            var names = space_delimited_unitnames.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);

            if (names == null)
                return;

            if (names.Length <= 0) return;
            {
                foreach (string r in names)
                {
                    // Each name is matched against unit ObjectText on the canvas first and off-map
                    // second. Names that match no unit are skipped silently.
                    VelsatroMapShape objShape = GetUnitByname(r.Trim());
                    // Only unit shapes are recoloured. Lines and free text never match, because
                    // GetUnitByname checks VelsatroMapShape and IsUnit.
                    if (objShape != null)
                        objShape.Background = (SolidColorBrush) converter.ConvertFromString(background.ToString());
                }
            }
        }

        /// <summary>
        ///     Gets the image source from the background string
        /// </summary>
        /// <param name="image">The background string</param>
        /// <param name="type">The image type (PNG, BMP, etc)</param>
        /// <returns>Returns the image source</returns>
        private ImageSource GetBackgroundBrush(string image, string type)
        {
            // The string must be valid base64, as written by GetBackgroundString; any other value
            // throws FormatException, which AddMapXml's per-row catch turns into a skipped row.
            using(var ms = new MemoryStream(System.Convert.FromBase64String(image)))
            {
                var bmp_source = new BitmapImage();
                bmp_source.BeginInit();
                // OnLoad makes the bitmap read the whole stream during EndInit, which is what
                // allows the using block to dispose the stream before the image is shown.
                bmp_source.CacheOption = BitmapCacheOption.OnLoad;
                bmp_source.StreamSource = ms;
                bmp_source.EndInit();

                // The returned image no longer depends on the disposed stream, because of the
                // OnLoad cache option.
                return bmp_source;
            }
        }

        /// <summary>
        ///     Gets the background string from the imagebrush
        /// </summary>
        /// <param name="brush">The brush to get the background from</param>
        /// <param name="type">The type of image the background is</param>
        /// <returns>Returns a string</returns>
        private string GetBackgroundString(ImageBrush brush, string type)
        {
            // The encoder follows ImageType, which addImageBtn_Click stores upper-cased without
            // its dot.
            BitmapEncoder en;
            // Matching is exact and case-sensitive: "JPEG" and "JPG" both give JPEG output, while
            // "png" in lower case falls to the default, which is also PNG.
            switch (type)
            {
                case "BMP":
                    en = new BmpBitmapEncoder();
                    break;
                case "GIF":
                    en = new GifBitmapEncoder();
                    break;
                case "JPG":
                case "JPEG":
                    en = new JpegBitmapEncoder();
                    break;
                case "PNG":
                    en = new PngBitmapEncoder();
                    break;
                // Any other type is encoded as PNG.
                default:
                    en = new PngBitmapEncoder();
                    break;
            }
            
            string background_string;
            
            // Encoding goes through a memory stream, so nothing is written to disk.
            using(Stream str = new MemoryStream())
            {
                if(en != null)
                {
                    // brush.ImageSource must be a BitmapSource. An image loaded by
                    // addImageBtn_Click or decoded by GetBackgroundBrush is a BitmapImage, which
                    // qualifies.
                    en.Frames.Add(BitmapFrame.Create(brush.ImageSource as BitmapSource));
                    en.Save(str);
                    // Rewinding after Save lets the reader start from the first encoded byte.
                    str.Position = 0;
                }
                var reader = new BinaryReader(str);
                // Reads the full encoded length and returns it as base64, the form the Background
                // column holds for images.
                background_string = System.Convert.ToBase64String(reader.ReadBytes((int) str.Length));
            }
            return background_string;
        }

        /// <summary>
        ///     Creates a data table for an xml file
        /// </summary>
        /// <returns>The data table object</returns>
        private DataTable GetDataTableSchema()
        {
            // The table is named after the inner map's MapName, and SaveMapXml relies on that name
            // when writing XML.
            var table = new DataTable(this.map.MapName);
            // The one column set shared by loading and saving. A new map property needs a column
            // here plus matching cases in both AddMapXml and SaveMapXml, or it will not
            // round-trip.
            table.Columns.AddRange(new[]
                                       {
                                           new DataColumn("MapName", typeof (string)),
                                           new DataColumn("MapZoom", typeof(double)),
                                           new DataColumn("ObjectName", typeof (string)),
                                           new DataColumn("ObjectText", typeof(string)),
                                           new DataColumn("ObjectType", typeof(string)),
                                           new DataColumn("ImageType", typeof(string)),
                                           new DataColumn("Rotation", typeof (double)),
                                           new DataColumn("Width", typeof(double)),
                                           new DataColumn("Height", typeof(double)),
                                           new DataColumn("CanvasTop", typeof(double)),
                                           new DataColumn("CanvasLeft", typeof(double)),
                                           new DataColumn("Background", typeof (string)),
                                           new DataColumn("Foreground", typeof(string)),
                                           new DataColumn("TxtOffsetLeft", typeof(double)),
                                           new DataColumn("TxtOffsetTop", typeof(double)),
                                           new DataColumn("TxtRotation", typeof(double)),
                                           new DataColumn("Border", typeof(string)),
                                           new DataColumn("IsUnit", typeof(bool)),
                                           new DataColumn("IsOnMap", typeof(bool)),
                                           new DataColumn("TopLeftStyle", typeof(string)),
                                           new DataColumn("TopRightStyle", typeof(string)),
                                           new DataColumn("BottomLeftStyle", typeof(string)),
                                           new DataColumn("BottomRightStyle", typeof(string)),
                                           new DataColumn("TopStyle", typeof(string)),
                                           new DataColumn("RightStyle", typeof(string)),
                                           new DataColumn("LeftStyle", typeof(string)),
                                           new DataColumn("BottomStyle", typeof(string)),
                                           new DataColumn("BIH", typeof(double)),
                                           new DataColumn("BIV", typeof(double)),
                                           new DataColumn("BLH", typeof(double)),
                                           new DataColumn("BLV", typeof(double)),
                                           new DataColumn("BRH", typeof(double)),
                                           new DataColumn("BRV", typeof(double)),
                                           new DataColumn("LIH", typeof(double)),
                                           new DataColumn("LIV", typeof(double)),
                                           new DataColumn("RIH", typeof(double)),
                                           new DataColumn("RIV", typeof(double)),
                                           new DataColumn("TIH", typeof(double)),
                                           new DataColumn("TIV", typeof(double)),
                                           new DataColumn("TLH", typeof(double)),
                                           new DataColumn("TLV", typeof(double)),
                                           new DataColumn("TRH", typeof(double)),
                                           new DataColumn("TRV", typeof(double)),
                                           new DataColumn("FontSize", typeof(double)),
                                           new DataColumn("FontFamily", typeof(string)),
                                           new DataColumn("FontWeight", typeof(int)),
                                           new DataColumn("FontStyle", typeof(string)),
                                           new DataColumn("StartPointX", typeof(double)),
                                           new DataColumn("StartPointY", typeof(double)),
                                           new DataColumn("EndPointX", typeof(double)),
                                           new DataColumn("EndPointY", typeof(double)),
                                           new DataColumn("StrokeEndCap", typeof(string)),
                                           new DataColumn("StrokeStartCap", typeof(string)),
                                           new DataColumn("StrokeThickness", typeof(double)),
                                           new DataColumn("IndexZ", typeof(int))
                                       });
            return table;
        }

        /// <summary>
        ///     Gets the velsatro map object by its name
        /// </summary>
        /// <param name="unit_name">The name to filter by</param>
        /// <returns>Returns the object if found, otherwise NULL</returns>
        private VelsatroMapShape GetUnitByname(string unit_name)
        {
            // A blank or whitespace-only name never matches, so it returns null at once.
            if (string.IsNullOrEmpty(unit_name.Trim()))
                return null;

            // Canvas children are searched before off-map entries, and the first unit whose
            // trimmed ObjectText equals the name wins; a duplicate name returns the on-canvas
            // unit.
            if (this.map.Children.Count > 0)
                foreach (UIElement il in this.map.Children)
                    if (il is VelsatroMapShape && (il as VelsatroMapShape).IsUnit)
                        if ((il as VelsatroMapShape).ObjectText.Trim() == unit_name.Trim())
                            return il as VelsatroMapShape;

            // Every OffMap entry must be an VelsatroMapObject, since the foreach casts each one.
            if (this.map.OffMap.Count > 0)
                foreach (VelsatroMapObject eo in this.map.OffMap)
                    if (eo is VelsatroMapShape && eo.IsUnit)
                        if (eo.ObjectText.Trim() == unit_name.Trim())
                            return eo as VelsatroMapShape;
            // Null when no unit in either list matches; SetUnitStatus treats that as nothing to
            // recolour.
            return null;
        }

        /// <summary>
        ///     Monitors changing the state of the map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only Display switches to Design. Every other mode, including None and Satellite,
            // switches to Display, which also runs the save prompt in MapModeChanged.
            if (Mode == MapMode.Display)
            {
                Mode = MapMode.Design;
                e.Handled = true;
            }
            else
            {
                Mode = MapMode.Display;
                e.Handled = true;
            }
        }

        /// <summary>
        ///     The base VelsatroMapControl Mouse Double Click event handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            // The base handler runs first; the unit event is added on top of normal double-click
            // behaviour and does not mark the event handled.
            base.OnMouseDoubleClick(e);

            // In Design mode double clicks belong to the editor, so no unit event is raised.
            if (Mode == MapMode.Display)
            {
                // OriginalSource is the element under the pointer. The event fires only when that
                // element is itself a unit shape, not something drawn inside it.
                var ui = (UIElement) e.OriginalSource;
                if (ui is VelsatroMapShape && (ui as VelsatroMapShape).IsUnit)
                {
                    RaiseMouseDoubleClicksUnitEvent((ui as VelsatroMapShape).ObjectText);
                }
            }
        }

        /// <summary>
        ///     Handles the mouse right click down VelsatroMapControl event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            // Copy is enabled only when the map has a selection. The item is found by the "Copy"
            // header that GetDesignModeContextMenu gives it.
            if(this.map.ContextMenu != null)
                foreach(object o in this.map.ContextMenu.Items)
                    if(o is MenuItem)
                        if((string)((MenuItem) o).Header == "Copy")
                            ((MenuItem) o).IsEnabled = this.map.SelectionCount > 0;

            // The menu state is set before the base handler runs, so the menu that opens from this
            // click already shows the right Copy state.
            base.OnMouseRightButtonDown(e);
        }

        /// <summary>
        ///     Base EmpownerMapControl Mouse Right Button up handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            // The base handler runs before the unit check, as for double clicks.
            base.OnMouseRightButtonUp(e);

            // Same Display-only rule and OriginalSource test as OnMouseDoubleClick.
            if (Mode == MapMode.Display)
            {
                var ui = (UIElement) e.OriginalSource;
                if (ui is VelsatroMapShape && (ui as VelsatroMapShape).IsUnit)
                {
                    RaiseMouseRightClicksUnitEvent((ui as VelsatroMapShape).ObjectText);
                }
            }
        }

        /// <summary>
        ///     Toggle the enable/disable state of the buttons
        /// </summary>
        /// <param name="selected_count">The count of objects that are selected</param>
        internal void SetButtonVisibility(int selected_count)
        {
            // Button groups are cumulative: 0 selected shows only the general buttons, 1 adds the
            // single-object buttons, and 2 or more adds the alignment, spacing and grouping
            // buttons as well.
            switch(selected_count)
            {
                case 0:
                    SetNoneSelectionButtonVisibility(true);
                    SetSingleSelectionButtonVisibility(false);
                    SetMultipleSelectionButtonVisibility(false);
                    break;
                case 1:
                    SetNoneSelectionButtonVisibility(true);
                    SetSingleSelectionButtonVisibility(true);
                    SetMultipleSelectionButtonVisibility(false);
                    break;
                default:
                    SetNoneSelectionButtonVisibility(true);
                    SetSingleSelectionButtonVisibility(true);
                    SetMultipleSelectionButtonVisibility(true);
                    break;
            }
        }

        /// <summary>
        ///     Changes button visibility based on when NOTHING is selected
        /// </summary>
        /// <param name="on"></param>
        private void SetNoneSelectionButtonVisibility(bool on)
        {
            // Visibility here follows Mode only. None and Satellite match neither case and leave
            // the buttons as they were.
            switch (Mode)
            {
                case MapMode.Display:
                    addUnitsBtn.Visibility = addTextBtn.Visibility = addShapesBtn.Visibility = 
                        addImageBtn.Visibility = addLineBtn.Visibility = openFileBtn.Visibility = 
                        saveFileBtn.Visibility = importBtn.Visibility = closeFileBtn.Visibility = Visibility.Collapsed;
                    break;
                case MapMode.Design:
                    addUnitsBtn.Visibility = addTextBtn.Visibility = addShapesBtn.Visibility =
                        addImageBtn.Visibility = addLineBtn.Visibility = openFileBtn.Visibility =
                        saveFileBtn.Visibility = importBtn.Visibility = closeFileBtn.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        ///     Changes button visibilty based on when ONE object is selected
        /// </summary>
        /// <param name="on"></param>
        private void SetSingleSelectionButtonVisibility(bool on)
        {
            // show these
            rotate90.Visibility = rotateAny.Visibility = remObjectsBtn.Visibility =
                autosizeTextBtn.Visibility = centerTextBtn.Visibility =
                (on) ? Visibility.Visible : Visibility.Collapsed;

            // check for its UNGROUPING feature
            ungroupBasic.Visibility = Visibility.Collapsed;
            // Ungroup appears only while a selected group exists among the canvas children. The
            // first one found ends the search.
            foreach (UIElement o in this.map.Children)
            {
                if (o is VelsatroMapGroup && (o as VelsatroMapGroup).IsSelected)
                {
                    ungroupBasic.Visibility = Visibility.Visible;
                    break;
                }
            }
        }

        /// <summary>
        ///     Changes button visibility based on when MULTIPLE objects are selected
        /// </summary>
        /// <param name="on"></param>
        private void SetMultipleSelectionButtonVisibility(bool on)
        {
            // One assignment chain shows or hides every multi-selection button together,
            // alignment, stacking, spacing, grouping and text properties alike.
            alignBottomBtn.Visibility = alignCenterHorizontalBtn.Visibility = alignCenterVerticalBtn.Visibility =
                alignLeftBtn.Visibility = alignRightBtn.Visibility = alignTopBtn.Visibility =
                stackHorizontalBtn.Visibility = stackHorizontalRevBtn.Visibility = stackVerticalBtn.Visibility = 
                stackVerticalRevBtn.Visibility = spaceHorizontalBtn.Visibility = spaceVerticalBtn.Visibility =
                spaceDiagonalBtn.Visibility = groupBasic.Visibility = propertiesTextBtn.Visibility =
                (on) ? Visibility.Visible : Visibility.Collapsed;
        }

        // stack the controls on top of each other
        private void stackHorizontalBtn_Click(object sender, RoutedEventArgs e)
        {
            // The stacking and spacing handlers act on the inner map's current selection. The 0
            // passed here and for vertical stacking is handed straight to the map methods.
            map.StackHorizontal(0);
        }

        // stack the controls side by side with each other
        private void stackHorizontalRevBtn_Click(object sender, RoutedEventArgs e)
        {
            map.StackHorizontalReverse();
        }

        private void stackVerticalBtn_Click(object sender, RoutedEventArgs e)
        {
            map.StackVertical(0);
        }

        private void stackVerticalRevBtn_Click(object sender, RoutedEventArgs e)
        {
            map.StackVerticalReverse();
        }

        // evenly space controls horizontally
        private void spaceHorizontalBtn_Click(object sender, RoutedEventArgs e)
        {
            map.EvenlySpaceHorizontally();
        }

        // evenly space controls vertically
        private void spaceVerticalBtn_Click(object sender, RoutedEventArgs e)
        {
            map.EvenlySpaceVertically();
        }

        private void spaceDiagonalBtn_Click(object sender, RoutedEventArgs e)
        {
            map.EvenlySpaceDiagonally();
        }

        // align selected objects
        private void alignTopBtn_Click(object sender, RoutedEventArgs e)
        {
            map.AlignTop();
        }

        private void alignBottomBtn_Click(object sender, RoutedEventArgs e)
        {
            map.AlignBottom();
        }

        private void alignLeftBtn_Click(object sender, RoutedEventArgs e)
        {
            map.AlignLeft();
        }

        private void alignRightBtn_Click(object sender, RoutedEventArgs e)
        {
            map.AlignRight();
        }

        private void alignCenterHorizontalBtn_Click(object sender, RoutedEventArgs e)
        {
            map.AlignCenterHorizontal();
        }

        private void alignCenterVerticalBtn_Click(object sender, RoutedEventArgs e)
        {
            map.AlignCenterVertical();
        }

        // shifts the object a pixel at a time in any direction
        private void Increment(string direction)
        {
            // Direction strings must be upper case and exact. Any other value does nothing.
            switch (direction)
            {
                case "UP":
                    map.IncrementUp();
                    break;
                case "DOWN":
                    map.IncrementDown();
                    break;
                case "LEFT":
                    map.IncrementLeft();
                    break;
                case "RIGHT":
                    map.IncrementRight();
                    break;
            }
        }

        // rotate the selected object
        private void rotate90_Click(object sender, RoutedEventArgs e)
        {
            // Each click passes 90 to RotateAdd. The dialog in rotateAny_Click passes an absolute
            // angle to Rotate instead.
            map.RotateAdd(90);
        }

        // Rotates the control to any angle
        private void rotateAny_Click(object sender, RoutedEventArgs e)
        {
            // Topmost keeps the angle dialog above other windows while it is open.
            var rotate = new RotationSelectionWindow();
            rotate.Topmost = true;

            // The rotation applies only when the dialog returns true.
            if (rotate.ShowDialog().GetValueOrDefault())
                map.Rotate(rotate.SelectedRotation);
        }

        // groups the selected map objects
        private void groupBasic_Click(object sender, RoutedEventArgs e)
        {
            // Grouping and ungrouping act on the current selection. The Ungroup button is shown
            // only when a selected group exists.
            map.Group();
        }

        // ungroups the selected group
        private void ungroupBasic_Click(object sender, RoutedEventArgs e)
        {
            map.UnGroup();
        }

        // remove object from canvas
        private void remObjectsBtn_Click(object sender, RoutedEventArgs e)
        {
            // Removes the selected objects from the canvas through the inner map.
            map.RemoveObjectsFromMap();
        }

        // open a map file from a specific path
        private void openFileBtn_Click(object sender, RoutedEventArgs e)
        {
            // Passing closeFileBtn as sender makes the close handler empty the map, after offering
            // to save unsaved changes.
            closeMapBtn_Click(closeFileBtn, e);
            // IsDirty is still set only when the user chose to save and then cancelled the save
            // dialog. In that case the open is abandoned.
            if (map.IsDirty)
                return;

            // FilterIndex is 1-based, so 2 preselects the map-file filter rather than All Files.
            var ofd = new OpenFileDialog
                          {
                              DefaultExt = ".map5",
                              FileName = map.MapName,
                              Filter = "All Files|*.*|Map Files|*.map5",
                              FilterIndex = 2,
                              InitialDirectory = this.MapPath,
                              Multiselect = false,
                              Title = "Select Map..."
                          };

            if (ofd.ShowDialog().GetValueOrDefault())
            {
                // Both MapPath and save_path take the opened file name, so a MapSaved raised
                // before any new save reports that file.
                this.MapPath = save_path = ofd.FileName;
                // The path overload handles read errors itself, so a bad file shows a message and
                // leaves an empty map.
                AddMapXml(ofd.FileName);
                this.map.IsDirty = false;
                // Objects added by the load may be selected, so selection is cleared to start with
                // no selection.
                this.map.DeselectAll();
            }
        }

        // close the currently opened map
        private void closeMapBtn_Click(object sender, RoutedEventArgs e)
        {
            // Without unsaved changes, or when the user answers No, the map is closed without
            // saving.
            if (map.IsDirty)
                if (MessageBox.Show("This map has been modified. Do you want to save it?",
                                    "Save...", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The save dialog runs here. Its outcome is read back through IsDirty.
                    saveFileBtn_Click(saveFileBtn, e);
                    // A cancelled save dialog leaves IsDirty set; returning here keeps the map
                    // open and unchanged.
                    if (map.IsDirty)
                        return;
                    // Reached only after a confirmed save, with save_path holding the file just
                    // written.
                    RaiseMapSavedEvent(save_path);
                }

            // Only the close button, or a caller passing it as sender, actually empties the map.
            // MapName is cleared too, so the next load takes the file's table name.
            if (sender == closeFileBtn)
            {
                this.map.MapName = string.Empty;
                this.map.OffMap.Clear();
                this.map.Children.Clear();
            }

            // Reached on every path that does not return early, even when the user chose not to
            // save, so the next close or open does not ask again.
            this.map.IsDirty = false;
        }

        // save the current map to its specified path
        private void saveFileBtn_Click(object sender, RoutedEventArgs e)
        {
            // FileName starts as the current MapName, and AddExtension with DefaultExt appends
            // .map5 when the user types a bare name.
            var sfd = new SaveFileDialog
                          {
                              AddExtension = true,
                              DefaultExt = ".map5",
                              FileName = map.MapName,
                              Filter = "All Files|*.*|Map Files|*.map5",
                              FilterIndex = 2,
                              InitialDirectory = this.MapPath,
                              Title = "Save Map..."
                          };

            // Cancelling changes nothing: save_path keeps its old value and IsDirty stays as it
            // was, which the callers rely on.
            if (sfd.ShowDialog().GetValueOrDefault())
            {
                // save_path is set before writing, so it names the file even if SaveMapXml throws.
                this.save_path = sfd.FileName;
                SaveMapXml(sfd.FileName);
                // IsDirty is cleared only after SaveMapXml returns, so a failed write leaves the
                // map marked as changed.
                this.map.IsDirty = false;
            }
        }

        // import some units from DB
        private void importBtn_Click(object sender, RoutedEventArgs e)
        {
            ImportUnitsFrom();
        }

        // add an image to the current map
        private void addImageBtn_Click(object sender, RoutedEventArgs e)
        {
            // img_path is the starting folder; an empty value lets the dialog choose its own.
            var ofd = new OpenFileDialog
                          {
                              DefaultExt = ".png",
                              FileName = map.MapName,
                              Filter = "All Files|*.*|Image Files|*.png;*.bmp;*.jpg;*.gif",
                              FilterIndex = 2,
                              InitialDirectory = this.img_path,
                              Multiselect = false,
                              Title = "Select Image..."
                          };

            if (ofd.ShowDialog().GetValueOrDefault())
            {
                var map_img = new VelsatroMapImage();

                try
                {
                // The file is read into memory first and decoded from a MemoryStream, so the file
                // handle is released when this block ends.
                using (var fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    // The buffer is sized to the file length, and one Read fills it.
                    var b = new byte[fs.Length];
                    fs.Read(b, 0, b.Length);
                    using (var ms = new MemoryStream(b))
                    {
                        var bmp_source = new BitmapImage();
                        bmp_source.BeginInit();
                        // OnLoad decodes the whole image during EndInit, so the bitmap keeps
                        // working after both streams are disposed.
                        bmp_source.CacheOption = BitmapCacheOption.OnLoad;
                        bmp_source.StreamSource = ms;
                        bmp_source.EndInit();

                        // BitmapImage sizes are in device-independent units: a 300 by 200 pixel
                        // image saved at 96 DPI gives a 300 by 200 object, while the same pixels
                        // at 192 DPI give 150 by 100.
                        map_img.Width = bmp_source.Width;
                        map_img.Height = bmp_source.Height;
                        // The map supplies the next free image name, unlike AddMapXml, which
                        // numbers images only within one load.
                        map_img.Name = map.GetNextVelsatroMapObjectName(MapObjectTypes.Image);
                        map_img.ObjectText = System.IO.Path.GetFileNameWithoutExtension(ofd.FileName);
                        // ImageType is the upper-cased extension without its dot, e.g. "plan.png"
                        // gives "PNG". GetBackgroundString encodes other types as PNG.
                        map_img.ImageType = System.IO.Path.GetExtension(ofd.FileName).ToUpper().Replace(".", string.Empty);
                        map_img.IsOnMap = true;
                        map_img.IsUnit = false;
                        // A transparent border with zero thickness lets the picture fill the
                        // object, and ClipToBounds trims anything drawn past its edges.
                        map_img.Border = Brushes.Transparent;
                        map_img.StrokeThickness = 0;
                        map_img.ClipToBounds = true;
                        map_img.VerticalAlignment = VerticalAlignment.Top;
                        map_img.HorizontalAlignment = HorizontalAlignment.Left;
                        (map_img.Background as ImageBrush).ImageSource = bmp_source;
                    }
                }
                }
                catch (Exception ex)
                {
                    // On any read or decode error the user sees the message and nothing is added
                    // to the map.
                    MessageBox.Show(string.Format("Unable to load image:\n\n{0}", ex.Message));
                    return;
                }

                // Only a fully built image reaches the map, because the catch returns before this
                // line.
                map.AddObjects(new List<UIElement> {map_img});
            }
        }

        // add a text object to the current map
        private void addTextBtn_Click(object sender, RoutedEventArgs e)
        {
            // The text starts as Arial 48 in black. The properties dialog edits this same object
            // before it is added.
            var map_txt = new VelsatroMapText
                              {
                                  Name = this.map.GetNextVelsatroMapObjectName(MapObjectTypes.Text),
                                  FontFamily = new FontFamily("Arial"),
                                  FontSize = 48,
                                  Foreground = Brushes.Black,
                              };

            // The dialog is centred and kept on top while the text is edited.
            var win = new TextPropertiesWindow(map_txt)
                          {
                              WindowStartupLocation = WindowStartupLocation.CenterScreen,
                              Topmost = true
                          };

            // Cancelling the dialog discards the new text object.
            if (win.ShowDialog().GetValueOrDefault())
                map.AddObjects(new List<UIElement> {map_txt});
        }

        // add a shape object to the current map
        private void addShapes_Click(object sender, RoutedEventArgs e)
        {
            // New shapes are 100 by 100 with a generated shape name and the placeholder text New
            // Shape.
            var map_shp = new VelsatroMapShape { Width = 100, Height = 100, };
            map_shp.Name = this.map.GetNextVelsatroMapObjectName(MapObjectTypes.Shape);
            map_shp.ObjectText = string.Format("New Shape");
            map_shp.IsOnMap = true;
            map_shp.IsUnit = false;
            // All corner and side values start at zero, which SaveMapXml then writes as 0 rather
            // than leaving them empty.
            map_shp.BIH = map_shp.BIV = map_shp.BLH = map_shp.BLV = map_shp.BRH = 
                map_shp.BRV = 0;
            map_shp.LIH = map_shp.LIV = map_shp.RIH = map_shp.RIV = 0;
            map_shp.TIH = map_shp.TIV = map_shp.TLH = map_shp.TLV = map_shp.TRH = 
                map_shp.TRV = 0;
            map_shp.Background = Brushes.WhiteSmoke;
            map_shp.Border = Brushes.Black;
            map_shp.StrokeThickness = 1;
            map_shp.VerticalAlignment = VerticalAlignment.Top;
            map_shp.HorizontalAlignment = HorizontalAlignment.Left;

            // The shape is handed to the map without a Canvas position; where it appears is
            // decided by AddObjects.
            map.AddObjects(new List<UIElement> { map_shp });
        }

        // show the list of available units to add
        private void addUnits_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the units list shown for dragging. Switching to Display mode also collapses
            // it.
            if (unitsGrd.Visibility == Visibility.Collapsed)
                unitsGrd.Visibility = Visibility.Visible;
            else
                unitsGrd.Visibility = Visibility.Collapsed;
        }

        // This button toggles whether a line may be added to the map.
        // When set to TRUE clicking the map will place a point
        // Double clicking the last point will place the line.
        private void addLineBtn_Click(object sender, RoutedEventArgs e)
        {
            map.create_line = !map.create_line;
        }

        /// <summary>
        ///     Add a new unit by name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newUnitBtn_Click(object sender, RoutedEventArgs e)
        {
            // Shows only a message box; the map is not changed.
            MessageBox.Show("Add New Unit button not implemented.");
        }

        /// <summary>
        ///     Add a new shape by name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newShapeBtn_Click(object sender, RoutedEventArgs e)
        {
            // Shows only a message box, as the unit button does.
            MessageBox.Show("Add New Shape button not implemented.");
        }

        /// <summary>
        ///     Retrieves drag/drop data from the unit/shape lists
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void map_Drop(object sender, DragEventArgs e)
        {
            // The Serializable format carries the list built in
            // unitsList_PreviewMouseLeftButtonDown. Any other drop falls back to the clipboard
            // image branch.
            if (e.Data.GetDataPresent(DataFormats.Serializable))
            {
                // The payload is expected to be a List of UIElement, the type
                // unitsList_PreviewMouseLeftButtonDown stores.
                var objects = e.Data.GetData(DataFormats.Serializable) as List<UIElement>;
                if (objects.Count > 0)
                {
                    // One drop point is shared by every object placed, so several dropped units
                    // land at the same spot.
                    var p = e.GetPosition(map);

                    foreach (UIElement uie in objects)
                    {
                        // IsOnMap is recomputed from the object's size. Width 120 by Height 80
                        // gives 9600, so IsOnMap becomes true and the object keeps its own Canvas
                        // position. A zero width or height gives false, and the object moves to
                        // the drop point. An unset (NaN) size also counts as on the map, because
                        // NaN does not equal 0.
                        if (uie is VelsatroMapObject)
                        {
                            (uie as VelsatroMapObject).IsOnMap =
                                !((uie as VelsatroMapObject).Width*(uie as VelsatroMapObject).Height == 0);
                            if ((uie as VelsatroMapObject).IsOnMap)
                                continue;
                        }

                        // Objects that are not VelsatroMapObject are always placed at the drop
                        // point.
                        Canvas.SetTop(uie, p.Y);
                        Canvas.SetLeft(uie, p.X);
                    }
                    // All dropped objects go to the map in one call, whether or not they were
                    // repositioned.
                    map.AddObjects(objects);
                }
                // Text is resized and centred after every Serializable drop, including one with an
                // empty list.
                map.AutosizeText();
                map.CenterText();
                // Clearing the stored data stops unitsList_PreviewMouseMove from starting another
                // drag with the same objects.
                drag_drop_data = null;
            }
            // handles multiple formats of data
            else
            {
                // This branch ignores the dragged data and uses whatever image is on the clipboard
                // at drop time.
                if (Clipboard.ContainsImage())
                {
                    var img_data = Clipboard.GetImage();

                    if (img_data != null)
                    {
                        var p = e.GetPosition(map);
                        var map_img = new VelsatroMapImage();
                        var bmp_source = img_data;
                        // Fill stretching makes the image cover the whole object at the bitmap's
                        // own size.
                        var brush = new ImageBrush(bmp_source) {Stretch = Stretch.Fill, TileMode = TileMode.None};

                        // Size comes from the clipboard bitmap in device-independent units, and
                        // the object text repeats the generated name.
                        map_img.Width = bmp_source.Width;
                        map_img.Height = bmp_source.Height;
                        map_img.Name = map.GetNextVelsatroMapObjectName(MapObjectTypes.Image);
                        map_img.ObjectText = map_img.Name;
                        map_img.IsOnMap = true;
                        map_img.IsUnit = false;
                        map_img.Border = Brushes.Transparent;
                        map_img.StrokeThickness = 0;
                        map_img.ClipToBounds = true;
                        map_img.VerticalAlignment = VerticalAlignment.Top;
                        map_img.HorizontalAlignment = HorizontalAlignment.Left;
                        map_img.Background = brush;
                        Canvas.SetTop(map_img, p.Y);
                        Canvas.SetLeft(map_img, p.X);

                        map.AddObjects(new List<UIElement> {map_img});
                    }
                }
            }
        }

        /// <summary>
        ///     Bubbles the OnMouseEntersUnit event up the control tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void map_MouseEntersUnit(object sender, VelsatroUnitEventArgs e)
        {
            // Re-raises the inner map's event as this control's own MouseEntersUnit, so hosts need
            // no access to the inner map.
            RaiseMouseEntersUnitEvent(e.UnitName);
        }

        /// <summary>
        ///     Updates the buttons visibility based on the amount of selected
        ///     items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void map_SelectionCountChanged(object sender, RoutedEventArgs e)
        {
            // e.Source must be the VelsatroMapPage, and marking the event handled stops it bubbling
            // past this control.
            SetButtonVisibility(((VelsatroMapPage) e.Source).SelectionCount);
            // Redrawing after the toolbar change keeps the selection display in step with the
            // buttons.
            map.InvalidateVisual();
            e.Handled = true;
        }

        /// <summary>
        ///     Is used to select multiple items in the list and then dragging
        ///     and dropping them all on map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unitsList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Runs before the ListBox handles the click, so the snapshot holds the selection as it
            // was before the click changed it.
            if ((sender as ListBox).SelectedItems.Count > 0)
            {
                var l = new List<UIElement>();
                foreach (UIElement ui in (sender as ListBox).SelectedItems)
                    l.Add(ui);

                // A new DataObject replaces any earlier one on each press with a selection, and
                // unitsList_PreviewMouseMove starts the drag from it.
                drag_drop_data = new DataObject();
                drag_drop_data.SetData(DataFormats.Serializable, l);

                // With no modifier keys and more than one item selected, marking the press handled
                // keeps the ListBox from reducing the selection to the clicked item, so all the
                // items can be dragged. Ctrl or Shift clicks still reach the ListBox and change
                // the selection.
                if (Keyboard.Modifiers == 0 && (sender as ListBox).SelectedItems.Count > 1)
                    e.Handled = true;
            }
        }

        /// <summary>
        ///     Initiates the Drag/Drop operation between the list and the map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unitsList_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // DoDragDrop runs only with the left button down and a snapshot present. It blocks
            // until the drop ends, and map_Drop then clears drag_drop_data.
            if ((drag_drop_data != null) && (e.LeftButton == MouseButtonState.Pressed) &&
                ((sender as ListBox).SelectedItems.Count > 0))
                DragDrop.DoDragDrop((sender as ListBox), drag_drop_data, DragDropEffects.Move);
        }

        /// <summary>
        ///     Filters list for the specific inputs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Matching is a case-insensitive substring test on ObjectText, so a1 matches UNIT A12.
            // Empty text matches every item, because Contains of an empty string is true.
            unitsList.Items.Filter = o => (o as VelsatroMapObject).ObjectText.ToUpper().Contains(
                    (sender as TextBox).Text.ToUpper());
        }

        /// <summary>
        ///     Clears the filter for the list and revrts it back to the origianl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clrBtn_Click(object sender, RoutedEventArgs e)
        {
            // Emptying the box raises TextChanged, which sets the empty filter that shows every
            // item again.
            this.fltrTxtBx.Text = string.Empty;
        }

        // re-scales the text fonts in regards to the selected objects
        private void autosizeText_Click(object sender, RoutedEventArgs e)
        {
            // Fits the text size to the selected objects, and runs automatically after each drop
            // from the units list.
            this.map.AutosizeText();
        }

        // vertically centers the textblock based on the object size
        private void centerTextBtn_Click(object sender, RoutedEventArgs e)
        {
            this.map.CenterText();
        }

        // converts changes to the textbox into the specified ones selected
        private void propertiesTextBtn_Click(object sender, RoutedEventArgs e)
        {
            this.map.SetMultipleTextProperties();
        }

        /// <summary>
        ///     zooms out by 10% at the time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomOutBrdr_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // One step is 0.1, so 0.5 becomes 0.4. The slider keeps Value inside its own Minimum
            // and Maximum, and its ValueChanged handler passes the result to Zoom.
            zoomSlider.Value -= .1;
            e.Handled = true;
        }

        /// <summary>
        ///     zooms in by 10% at the time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomInBrdr_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same 0.1 step upward. Marking the press handled keeps the border click from reaching
            // parent handlers.
            zoomSlider.Value += .1;
            e.Handled = true;
        }

        /// <summary>
        ///     Establishes the general context menu while in design mode
        /// </summary>
        private void GetDesignModeContextMenu()
        {
            // A menu that is still present is reused and the new items are appended to it. Display
            // mode nulls it, so the first Design entry after Display starts from an empty menu.
            if(this.map.ContextMenu == null)
                this.map.ContextMenu = new ContextMenu();

            // Select All and Copy both act on the inner map. Copy's enabled state is refreshed on
            // each right press by OnMouseRightButtonDown.
            MenuItem selectAllItem = new MenuItem();
            selectAllItem.Header = "Select All";
            selectAllItem.Click += selectAllItem_Click;

            MenuItem copyMenuItem = new MenuItem();
            copyMenuItem.Header = "Copy";
            copyMenuItem.Click += copyMenuItem_Click;


            // Copy comes first, then a separator, then Select All; OnMouseRightButtonDown finds
            // Copy by its header text, not by position.
            this.map.ContextMenu.Items.Add(copyMenuItem);
            this.map.ContextMenu.Items.Add(new Separator());
            this.map.ContextMenu.Items.Add(selectAllItem);
        }

        /// <summary>
        ///     Handles the click event for the Copy menu item in the context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Copy acts on whatever the inner map has selected; the menu item is disabled when
            // nothing is.
            this.map.Copy();
        }

        /// <summary>
        ///     Handles the click event for Select All in the map's context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectAllItem_Click(object sender, RoutedEventArgs e)
        {
            // Selects every object through the inner map; the toolbar then follows through
            // map_SelectionCountChanged.
            this.map.SelectAll();
        }

        /// <summary>
        ///     Handles the value change event for the zoom slider. This updates the cavas UI for
        ///     the user as the to the zoom level
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        ///     The OPPOSITE of <see cref="MapZoomChanged"/>
        /// </remarks> 
        private void zoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The equality check stops the loop with MapZoomChanged: setting Zoom updates the
            // slider, whose new value already equals Zoom, so no further change follows.
            if (Zoom != e.NewValue)
                Zoom = e.NewValue;
        }
    }
}
