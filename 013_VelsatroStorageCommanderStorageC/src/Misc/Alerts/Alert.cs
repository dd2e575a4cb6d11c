/*
 * Holds one alert's data. GeneralAlertsWindow reads only its AlertID, taking the alert from a
 * dismiss button's Tag.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc.Alerts
{
    public class Alert
    {
        /// <summary>
        /// Both ends are nullable, so either bound of the active period can be absent.
        /// </summary>
        public DateTime? ActiveEnd { get; set; }
        public DateTime? ActiveStart { get; set; }
        public Guid AlertAuthor { get; set; }
        public int AlertID { get; set; }
        public int AlertPriority { get; set; }
        public string AlertText { get; set; }
        public EnumAlertType AlertType { get; set; }
        public Guid CompanyID { get; set; }
        public Guid FacilityID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDismissible { get; set; }
        public Guid TargetEmployeeID { get; set; }
    }
}
