/*
 * Holds the text for each label as a settable property with an English default, so the defaults
 * can be replaced at run time. It derives from Sunny.UI's BaseConfig, and UcLog.Translate reads it
 * through Current.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The texts that the forms show, in English.</summary>
    public class TranslationStrings : BaseConfig<TranslationStrings>
    {
        public string Stop { get; set; } = "Stop";
        public string Start { get; set; } = "Start";
        public string GetDetail { get; set; } = "Get detail";
        public string GetList { get; set; } = "Get list";
        public string DetailDataNotFound { get; set; } = "Detail data not found";
        public string LinkToUserNotFound { get; set; } = "Link to user not found";
        public string DuplicateData { get; set; } = "Duplicate data";
        public string Completed { get; set; } = "Completed";
        /// <summary>
        /// Category, LimitResults, SaveToList, IsDebug and IsLoadImages match control names in
        /// FrmImyanmarhouseCom. Username, Password and IsSaveOnlyHasPhone match controls in its
        /// settings form. Each label's text is found by the name of its control.
        /// </summary>
        public string Category { get; set; } = "Category";
        public string LimitResults { get; set; } = "Limit results";
        public string Data { get; set; } = "Data";
        public string SaveToList { get; set; } = "Save to list";
        public string Options { get; set; } = "Options";
        /// <summary>
        /// The Is prefix follows the check box's control name; the text shown is just "Debug".
        /// </summary>
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string Continue { get; set; } = "Continue";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string OtherOptions { get; set; } = "Other options";
        public string Actions { get; set; } = "Actions";
        public string ClearCache { get; set; } = "Clear cache";
        public string Test { get; set; } = "Test";
        public string Process { get; set; } = "Process";
        public string Results { get; set; } = "Results";
        public string Logs { get; set; } = "Logs";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads that have a phone";
        public string Interval { get; set; } = "Interval";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initial";
        /// <summary>
        /// Name, Phone, City, Country and Address match Lead's fields and TabResult's column-width
        /// properties by name.
        /// </summary>
        public string Name { get; set; } = "Name";
        public string Phone { get; set; } = "Phone";
        public string City { get; set; } = "City";
        public string Country { get; set; } = "Country";
        public string Address { get; set; } = "Address";
        /// <summary>
        /// Time and Message, with Category above, become UcLog's three column headers.
        /// </summary>
        public string Time { get; set; } = "Time";
        public string Message { get; set; } = "Message";
    }
}
