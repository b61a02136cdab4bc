/*
 * Extension methods that read, write, enable, show and select ASP.NET controls by type, plus a few
 * string, dictionary and enum helpers. GetValue and SetValue each test the control against a fixed
 * chain of types and stop at the first match, so more specific types must come before the general
 * ListControl and ITextControl branches. Several pairs are built to round-trip: CheckBoxList text
 * joined by "|", ListBox values joined by ",", and PriceBox numbers formatted with group
 * separators on write and stripped on read. Every read goes through Convert, which hands the
 * string to Converter.ConvertData.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ralmeVio.Data;
using ralmeVio.DataCore;

namespace ralmeVio.Web.Core
{
    public static class Extensions
    {
        /// <summary>
        /// Joins selected CheckBoxList item texts in GetValue and splits them again in SetValue, so
        /// the two must use the same separator.
        /// </summary>
        const string CHECK_BOX_ITEMS_SEPARATOR = "|";

        /// <summary>
        /// Returns default(T) for a null control or a type not in the chain. DropDownList,
        /// CheckBoxList and ListBox are tested before ListControl, and LinkButton before
        /// ITextControl, because the general branches would otherwise catch them.
        /// </summary>
        public static T GetValue<T>(this Control ctrl)
        {
            if (ctrl == null)
                return default(T);

            var df = ctrl as ralmeVio.Components.DateBox;
            if (df != null)
                return df.Text.Convert<T>();

            var hidden = ctrl as HtmlInputHidden;
            if (hidden != null)
                return hidden.Value.Convert<T>();

            var pf = ctrl as ralmeVio.Components.PriceBox;
            if (pf != null)
                return pf.Text.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator, "").Convert<T>();

            var ddl = ctrl as DropDownList;
            if (ddl != null)
                return ddl.SelectedValue.Convert<T>();

            var chk = ctrl as CheckBox;
            // Produces "True" or "False" for Convert to parse.
            if (chk != null)
                return chk.Checked.ToString().Convert<T>();

            var chkList = ctrl as CheckBoxList;
            if (chkList != null)
            {
                var selVals = new List<string>();
                foreach (ListItem item in chkList.Items)
                {
                    if (item.Selected)
                        selVals.Add(item.Text);
                }
                return string.Join(CHECK_BOX_ITEMS_SEPARATOR, selVals.ToArray()).Convert<T>();
            }

            var listBox = ctrl as ListBox;
            if (listBox != null)
            {
                // Stays null unless T is string, so other target types get Convert applied to
                // null.
                string selectedValues = null;
                if (typeof(T) == typeof(string))
                {
                    selectedValues = string.Join(",", (from ListItem item in listBox.Items
                                                       where item.Selected
                                                       select item.Value)
                                                       .ToArray());
                }
                return selectedValues.Convert<T>();
            }

            var listControl = ctrl as ListControl;
            if (listControl != null)
                return listControl.SelectedValue.Convert<T>();

            var img = ctrl as Image;
            if (img != null)
                return img.ImageUrl.Convert<T>();

            var linkButton = ctrl as LinkButton;
            if (linkButton != null)
                return linkButton.Text.Convert<T>();

            var textControl = ctrl as ITextControl;
            if (textControl != null)
                return textControl.Text.Convert<T>();

            var ck = ctrl as FredCK.FCKeditorV2.FCKeditor;
            if (ck != null)
                return ck.Value.Convert<T>();

            var ckEditorControl = ctrl as ralmeVio.Components.CKEditorControl;
            if (ckEditorControl != null)
                return ckEditorControl.Text.Convert<T>();

            return default(T);

        }

        /// <summary>
        /// Looks the control up by ID under root; a missing control gives default(T).
        /// </summary>
        public static T GetValue<T>(this string controlId, Control root)
        {
            return GetValue<T>(root.FindControl(controlId));
        }

        public static T Convert<T>(this string value)
        {
            return ralmeVio.Web.Core.Converter.ConvertData<T>(value);
        }

        public static void SetValue<T>(this string controlId, Control root, T value)
        {
            SetValue<T>(controlId, root, value, true);
        }

        /// <summary>
        /// Enabling and validator toggling happen before the value check, so they apply even when
        /// the value is skipped.
        /// </summary>
        public static void SetValue<T>(this string controlId, Control root, T value, bool enabled)
        {
            var control = root.FindControl(controlId);
            Enable(control, root, enabled);
            // An int value of 0 (including a non-null int? holding 0) leaves the control's current
            // value untouched.
            if (value is int && int.Parse(value.ToString()) == 0) return;
            SetValue<T>(control, value);
        }

        public static void Enable(this string controlId, Control root)
        {
            Enable(controlId, root, true);
        }

        public static void Disable(this string controlId, Control root)
        {
            Enable(controlId, root, false);
        }

        public static void Enable(this string controlId, Control root, bool enabled)
        {
            var ctrl = root.FindControl(controlId);
            Enable(ctrl, root, enabled);
        }

        /// <summary>
        /// WebControls use the Enabled property while HtmlControls get or lose a "disabled"
        /// attribute. Required-field validators are then toggled by the control's ID whenever the
        /// control exists, even if it is neither kind.
        /// </summary>
        public static void Enable(this Control ctrl, Control root, bool enabled)
        {
            var webCtrl = ctrl as WebControl;
            if (webCtrl != null)
            {
                webCtrl.Enabled = enabled;
            }
            else
            {
                var htmlCtrl = ctrl as HtmlControl;
                if (htmlCtrl != null)
                {
                    if (enabled == false)
                        htmlCtrl.Attributes.Add("disabled", "disabled");
                    else
                        htmlCtrl.Attributes.Remove("disabled");
                }
            }
            if (ctrl != null)
                EnableDisableValidators(ctrl.ID, root, enabled);
        }

        /// <summary>
        /// Scans only the direct children of root. Inside an UpdatePanel it descends into its first
        /// child control, and it switches only RequiredFieldValidators whose ControlToValidate
        /// equals the ID.
        /// </summary>
        static void EnableDisableValidators(this string controlId, Control root, bool enable)
        {
            foreach (Control ctrl in root.Controls)
            {
                var panel = ctrl as System.Web.UI.UpdatePanel;
                if (panel != null)
                    EnableDisableValidators(controlId, panel.Controls[0], enable);
                else
                {
                    var validator = ctrl as RequiredFieldValidator;
                    if (validator != null && validator.ControlToValidate.Equals(controlId))
                        validator.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Writes value into the first matching control type and returns; a null control or an
        /// unmatched type does nothing.
        /// </summary>
        public static void SetValue<T>(this Control ctrl, T value)
        {
            if (ctrl == null) return;

            var df = ctrl as ralmeVio.Components.DateBox;

            if (df != null)
            {
                // "{0:d}" writes a DateTime as the current culture's short date.
                df.Text = string.Format("{0:d}", value);
                return;
            }
            var hidden = ctrl as HtmlInputHidden;
            if (hidden != null)
            {
                hidden.Value = string.Format("{0}", value);
                return;
            }
            var pf = ctrl as ralmeVio.Components.PriceBox;
            if (pf != null)
            {
                pf.Text = string.Format("{0:n}", value);
                return;
            }
            var chk = ctrl as CheckBox;
            // A null value fails the bool? test, so the CheckBox is not set here and the value
            // falls through to later branches.
            if (chk != null && value is bool?)
            {
                chk.Checked = ((bool?)(object)value).Value;
                return;
            }
            var dlist = ctrl as DropDownList;
            if (dlist != null)
            {
                dlist.Select(value);
                return;
            }
            var img = ctrl as Image;
            if (img != null)
            {
                img.ImageUrl = string.Format("{0}", value);
                return;
            }
            var linkButton = ctrl as LinkButton;
            if (linkButton != null)
            {
                linkButton.Text = string.Format("{0}", value);
                return;
            }
            var chkList = ctrl as CheckBoxList;
            if (chkList != null)
            {
                // Only selects matching items; items already selected stay selected.
                if (value != null)
                {
                    var items = value.ToString().Split(new string[] { CHECK_BOX_ITEMS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in items)
                    {
                        var li = chkList.Items.FindByText(item);
                        if (li != null)
                            li.Selected = true;
                    }
                }
                return;
            }
            var listBox = ctrl as ListBox;
            if (listBox != null)
            {
                // Only these two IDs are filled from a comma-separated list, the format GetValue
                // produces for string reads; any other ListBox is left unchanged.
                switch (listBox.ID)
                {
                    case "ddlBusinessType":
                    case "ddlTypeSale":
                        IEnumerable<string> values = value == null ? new string[0] : value.ToString().Split(',');
                        foreach (var aValue in values)
                        {
                            ListItem li = listBox.Items.FindByValue(aValue);
                            if (li != null)
                                li.Selected = true;
                        }
                        break;
                    default: break;
                }
                return;
            }

            var list = ctrl as ListControl;
            if (list != null)
            {
                list.Select(value);
                return;
            }

            var textControl = ctrl as ITextControl;
            if (textControl != null)
            {
                textControl.Text = string.Format("{0}", value);
                return;
            }
            var ck = ctrl as FredCK.FCKeditorV2.FCKeditor;
            if (ck != null)
            {
                ck.Value = string.Format("{0}", value);
                return;
            }
            var ckEditorControl = ctrl as ralmeVio.Components.CKEditorControl;
            if (ckEditorControl != null)
            {
                ckEditorControl.Text = string.Format("{0}", value);
                return;
            }


        }

        public static void Show(this string controlId, Control root)
        {
            ShowHide(controlId, root, true);
        }

        public static void Show(this Control ctrl)
        {
            ShowHide(ctrl, true);
        }

        public static void Hide(this string controlId, Control root)
        {
            ShowHide(controlId, root, false);
        }

        public static void Hide(this Control ctrl)
        {
            ShowHide(ctrl, false);
        }

        public static void ShowHide(this Control ctrl, bool showMe)
        {
            ctrl.Visible = showMe;
        }

        public static void ShowHide(this string controlId, Control root, bool showMe)
        {
            var control = root.FindControl(controlId);

            if (control == null) return;
            ShowHide(control, showMe);
        }

        /// <summary>
        /// IIdentifier&lt;int&gt; and IIdentifier&lt;Guid&gt; values are selected by their Id;
        /// anything else by ToString(); null selects nothing.
        /// </summary>
        public static void Select(this DropDownList ddl, object selectedValue)
        {
            var i = selectedValue as IIdentifier<int>;
            if (i != null)
            {
                Select<int>(ddl, i);
                return;
            }
            var g = selectedValue as IIdentifier<Guid>;
            if (g != null)
            {
                Select<Guid>(ddl, g);
                return;
            }
            if (selectedValue != null)
                Select(ddl, selectedValue.ToString());


        }

        public static void Select<T>(this DropDownList ddl, IIdentifier<T> selectedValue)
        {
            if (selectedValue != null)
                Select(ddl, string.Format("{0}", selectedValue.Id));

        }

        /// <summary>
        /// Assigning a value that is not in the list throws, and the exception is swallowed so the
        /// previous selection stays.
        /// </summary>
        static void Select(this DropDownList ddl, string selectedValue)
        {
            try
            {
                ddl.SelectedValue = selectedValue;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same dispatch as the DropDownList overload, for any ListControl.
        /// </summary>
        public static void Select(this System.Web.UI.WebControls.ListControl ddl, object selectedValue)
        {
            var i = selectedValue as IIdentifier<int>;
            if (i != null)
            {
                Select<int>(ddl, i);
                return;
            }
            var g = selectedValue as IIdentifier<Guid>;
            if (g != null)
            {
                Select<Guid>(ddl, g);
                return;
            }
            if (selectedValue != null)
                Select(ddl, selectedValue.ToString());
        }

        public static void Select<T>(this System.Web.UI.WebControls.ListControl ddl, IIdentifier<T> selectedValue)
        {
            if (selectedValue != null)
                Select(ddl, string.Format("{0}", selectedValue.Id));

        }

        /// <summary>
        /// Same swallowing of a rejected SelectedValue as the DropDownList version.
        /// </summary>
        static void Select(this System.Web.UI.WebControls.ListControl ddl, string selectedValue)
        {
            try
            {
                ddl.SelectedValue = selectedValue;
            }
            catch (Exception)
            {

            }
        }

        public static bool IsGuid(this string possibleGuid)
        {
            Guid g;
            return Guid.TryParse(possibleGuid, out g);
        }

        /// <summary>
        /// Returns default(TValue), such as null or 0, when the key is absent instead of throwing.
        /// </summary>
        public static TValue Get<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue val;
            dictionary.TryGetValue(key, out val);
            return val;
        }

        public static bool HasKey<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.ContainsKey(key);
        }

        /// <summary>
        /// The object must be a string naming a ContactType member; a name that is not defined
        /// yields ContactType.Unknown.
        /// </summary>
        public static ContactType ToContactType(this object contactTypeString)
        {
            if (Enum.IsDefined(typeof(ContactType), contactTypeString))
                return (ContactType)Enum.Parse(typeof(ContactType), (string)contactTypeString);
            return ContactType.Unknown;
        }

        public static EmailType ToEmailType(this object emailTypeString)
        {
            if (Enum.IsDefined(typeof(EmailType), emailTypeString))
                return (EmailType)Enum.Parse(typeof(EmailType), (string)emailTypeString);
            return EmailType.NotKnown;
        }

        public static ContactActivityType ToContactActivityType(this object contactActivityTypeString)
        {
            if (Enum.IsDefined(typeof(ContactActivityType), contactActivityTypeString))
                return (ContactActivityType)Enum.Parse(typeof(ContactActivityType), (string)contactActivityTypeString);
            return ContactActivityType.Unknown;
        }

        /// <summary>
        /// Reformats strings with exactly ten digits and any non-digit characters around them, e.g.
        /// "555.123.4567" becomes "(555) 123-4567". Any other input does not match and is returned
        /// unchanged.
        /// </summary>
        public static string ToFormattedPhoneNumber(this string phoneNumber)
        {
            return System.Text.RegularExpressions.Regex.Replace(
                        phoneNumber,
                        @"^\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*(\d)\D*$",
                        "($1$2$3) $4$5$6-$7$8$9$10");
        }
    }
}
