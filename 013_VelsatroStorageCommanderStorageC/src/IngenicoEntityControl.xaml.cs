/*
 * Shows a customer's identity and contact details on an Ingenico terminal and reports whether the
 * customer accepts them. On load, LoadEntityData turns the bound Entity and optional Title into
 * text lines in DisplayItems; DisplayData later clears the terminal, writes those lines to the
 * receipt form and enables key events. While subscribed through SetAsActive, terminal key presses
 * reach Ing_FormDataEvent, which marks the status as confirmed or declined and, on confirm,
 * advances the enclosing TabControl. SetAsNotActive removes that subscription again.
 */
using Velsatro.Ingenico;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class IngenicoEntityControl : UserControl
    {
        public static readonly DependencyProperty DisplayItemsProperty = DependencyProperty.Register("DisplayItems", typeof(List<string>), typeof(IngenicoEntityControl));
        /// <summary>
        /// The customer record LoadEntityData reads; when it is null a single placeholder line is
        /// shown instead of details.
        /// </summary>
        public static readonly DependencyProperty EntityProperty = DependencyProperty.Register("Entity", typeof(_Entity), typeof(IngenicoEntityControl));
        public static readonly DependencyProperty IngenicoReadyProperty = DependencyProperty.Register("IngenicoReady", typeof(bool), typeof(IngenicoEntityControl), new PropertyMetadata(true));
        /// <summary>
        /// Optional heading; when set it is followed by a 30-dash rule and a blank line.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(IngenicoEntityControl));

        public List<string> DisplayItems
        {
            get
            {
                return (List<string>)this.GetValue(DisplayItemsProperty);
            }
            set
            {
                this.SetValue(DisplayItemsProperty, value);
            }
        }
        public _Entity Entity
        {
            get
            {
                return (_Entity)this.GetValue(EntityProperty);
            }
            set
            {
                this.SetValue(EntityProperty, value);
            }
        }

        public bool IngenicoReady
        {
            get
            {
                return (bool)this.GetValue(IngenicoReadyProperty);
            }
            set
            {
                this.SetValue(IngenicoReadyProperty, value);
            }
        }

        public string Title
        {
            get
            {
                return (string)this.GetValue(TitleProperty);
            }
            set
            {
                this.SetValue(TitleProperty, value);
            }
        }

        public IngenicoEntityControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Needs DisplayItems already built by the Loaded handler; lines are sent in list order.
        /// Form events are enabled even if the receipt form fails to display.
        /// </summary>
        public void DisplayData()
        {
            this.textStatus.Text = "Waiting For Customer...";
            this.textStatus.Foreground = Brushes.Black;
            App.Ing.ClearScreen();
            if (App.Ing.DisplayForm(31, App.Ing.GetFormName("Receipt")))
            {
                App.Ing.SetFontTypeface(13);
                foreach (var line in DisplayItems)
                {
                    App.Ing.DisplayText(line);
                }
            }
            App.Ing.EnableFormDataEvents(true);
        }

        public void SetAsActive()
        {
            // Adds a subscription on every call; pair each call with SetAsNotActive so the handler
            // does not run more than once per key.
            App.Ing.FormDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
        }

        public void SetAsNotActive()
        {
            App.Ing.FormDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
        }

        /// <summary>
        /// ENTER or FCT1 advances the enclosing tab unless it is already on the last one and shows
        /// green confirmation text; CANCEL or FCT2 shows red decline text. Other keys change
        /// nothing.
        /// </summary>
        private void Ing_FormDataEvent(object o, Ingenico.IngenicoEventArgs e)
        {
            switch (e.nKeyValue)
            {
                case (int)Ingenico.Ingenico.KEYNUMBER.ENTER:
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT1:
                    if (this.Parent != null && App.GetTopParent(this, typeof(TabControl)) != null)
                    {
                        TabControl tc = (TabControl)App.GetTopParent(this, typeof(TabControl));
                        if (tc.SelectedIndex < tc.Items.Count - 1)
                            tc.SelectedIndex++;
                    }
                    this.textStatus.Text = "Customer Confirmed";
                    this.textStatus.Foreground = Brushes.Green;
                    break;
                case (int)Ingenico.Ingenico.KEYNUMBER.CANCEL:
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT2:
                    this.textStatus.Text = "Customer Declined";
                    this.textStatus.Foreground = Brushes.Red;
                    break;
            }
        }

        /// <summary>
        /// Builds the lines in a fixed order: title block, name, addresses, phones, then licence,
        /// e-mail, SSN, tax id and birthday, each only when present. Any exception is logged and
        /// the lines added before it are kept, so the terminal shows a partial list rather than
        /// nothing.
        /// </summary>
        private void LoadEntityData()
        {
            try
            {
                // A new list on each load, so reloading does not append to earlier lines.
                this.DisplayItems = new List<string>();
                if (!string.IsNullOrEmpty(this.Title))
                {
                    this.DisplayItems.Add(this.Title);
                    this.DisplayItems.Add("".PadRight(30, '-'));
                    this.DisplayItems.Add("");
                }
                // begin entity details
                if (this.Entity != null)
                {
                    // A business gets its business name line and then the person name line as
                    // well, so two Name lines appear.
                    if (this.Entity.IsBusiness)
                        this.DisplayItems.Add("Name: " + this.Entity.BusinessName);
                    // Last name, a comma, then first and middle names; a null middle name formats
                    // as empty and leaves a trailing space.
                    this.DisplayItems.Add(string.Format("Name:{0}, {1} {2}", this.Entity.LastName, this.Entity.FirstName, this.Entity.MiddleName));
                    if (this.Entity.Addresses != null)
                    {
                        foreach (var address in this.Entity.Addresses)
                        {
                            this.DisplayItems.Add(string.Format("Addr:{0}", address.AddressLine1));
                            // The second address line is added only when it has text; continuation
                            // lines are indented five spaces to sit under the text after "Addr:".
                            if (address.AddressLine2 != null && address.AddressLine2.Length > 0)
                            {
                                this.DisplayItems.Add(string.Format("     {0}", address.AddressLine2));
                            }
                            // City and region are joined by a comma with no space, then a space
                            // and the postal code.
                            this.DisplayItems.Add(string.Format("     {0},{1} {2}", address.City, address.Region, address.PostalCode));
                        }
                    }
                    if (this.Entity.Phones != null)
                    {
                        foreach (var p in this.Entity.Phones)
                        {
                            // Each phone becomes its type name, a colon and the number, one line
                            // per phone.
                            this.DisplayItems.Add(string.Format("{0}:{1}", p.Type.ToString(), p.Number));
                        }
                    }
                    if (!string.IsNullOrEmpty(this.Entity.DriversLicenseNumber))
                    {
                        // The expiration date is only shown alongside a licence number.
                        this.DisplayItems.Add(string.Format("DL:{0}  Exp:{1}", this.Entity.DriversLicenseNumber, this.Entity.DriversLicenseExpiration.ToShortDateString()));
                    }
                    if (!string.IsNullOrEmpty(this.Entity.Email))
                    {
                        this.DisplayItems.Add(string.Format("E-Mail: {0}", this.Entity.Email));
                    }
                    if (!string.IsNullOrEmpty(this.Entity.SocialSecurityNumber))
                    {
                        this.DisplayItems.Add(string.Format("SSN:{0}", this.Entity.SocialSecurityNumber));
                    }
                    if (!string.IsNullOrEmpty(this.Entity.TaxIdNumber))
                    {
                        this.DisplayItems.Add(string.Format("Tax Id:{0}", this.Entity.TaxIdNumber));
                    }
                    // DateTime.MinValue is treated as no birthday on file.
                    if (this.Entity.Birthday != DateTime.MinValue)
                    {
                        this.DisplayItems.Add(string.Format("Birthday:{0}", this.Entity.Birthday.ToShortDateString()));
                    }
                }
                else
                    this.DisplayItems.Add("No information provided.");
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Design mode has no terminal or entity data, so loading is skipped there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                LoadEntityData();
            }
        }
    }
}
