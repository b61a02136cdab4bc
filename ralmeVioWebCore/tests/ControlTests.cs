/*
 * Checks the control helpers: setting and reading a value by control id for each control kind, the
 * zero and missing-control cases, selecting list items, enabling and disabling controls with their
 * validators, showing and hiding, and reading text as a type. Controls sit under a
 * naming-container root so lookups by id find them.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ralmeVio.Components;
using ralmeVio.Data;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// A naming container, so FindControl on it resolves child ids.
        /// </summary>
        private class Root : Control, INamingContainer
        {
        }

        /// <summary>
        /// A minimal IIdentifier&lt;int&gt;, used to select list items by id.
        /// </summary>
        private class Item : IIdentifier<int>
        {
            public int Id { get; set; }
        }

        /// <summary>
        /// Sets a value through the control's id under a fresh root, then reads it back as T; the
        /// control's ID is overwritten with "field".
        /// </summary>
        private static T RoundTrip<T>(Control control, T value)
        {
            var root = new Root();
            control.ID = "field";
            root.Controls.Add(control);
            "field".SetValue(root, value);
            return "field".GetValue<T>(root);
        }

        /// <summary>
        /// Gives a list three items whose values are 1 to 3, so tests can select by value or by
        /// text.
        /// </summary>
        private static T Fill<T>(T list) where T : ListControl
        {
            list.Items.AddRange(new[] { new ListItem("One", "1"), new ListItem("Two", "2"), new ListItem("Three", "3") });
            return list;
        }

        [Fact]
        public void ValuesRoundTripThroughEachControlKind()
        {
            var date = new DateTime(2024, 2, 29);
            Assert.Equal(date, RoundTrip<DateTime>(new DateBox(), date));
            Assert.Equal(1250000.5m, RoundTrip<decimal>(new PriceBox(), 1250000.5m));
            Assert.Equal(42, RoundTrip<int>(new HtmlInputHidden(), 42));
            Assert.Equal(true, RoundTrip<bool?>(new CheckBox(), true));
            Assert.Equal("/img/a.png", RoundTrip(new Image(), "/img/a.png"));
            Assert.Equal("Go", RoundTrip(new LinkButton(), "Go"));
            Assert.Equal("text", RoundTrip(new TextBox(), "text"));
            Assert.Equal("<p>a</p>", RoundTrip(new FredCK.FCKeditorV2.FCKeditor(), "<p>a</p>"));
            Assert.Equal("<p>b</p>", RoundTrip(new CKEditorControl(), "<p>b</p>"));
            Assert.Equal(2, RoundTrip(Fill(new DropDownList()), 2));
            Assert.Equal("3", RoundTrip(Fill(new RadioButtonList()), "3"));
            // The check box list round trip uses item texts joined by "|", not values.
            Assert.Equal("One|Three", RoundTrip(Fill(new CheckBoxList()), "One|Three"));
            var list = Fill(new ListBox { ID = "ddlTypeSale", SelectionMode = ListSelectionMode.Multiple });
            list.SetValue("1,3");
            Assert.Equal("1,3", list.GetValue<string>());
            // Setting null keeps the earlier selection, and reading that two-value selection as
            // int? gives null.
            list.SetValue<string>(null);
            Assert.Equal("1,3", list.GetValue<string>());
            Assert.Null(list.GetValue<int?>());
        }

        [Fact]
        public void ZeroLeavesTheValueAndUnknownControlsGiveDefault()
        {
            var root = new Root();
            root.Controls.Add(new TextBox { ID = "field", Text = "5" });
            "field".SetValue(root, 0, false);
            Assert.Equal(5, "field".GetValue<int>(root));
            Assert.False(((TextBox)root.FindControl("field")).Enabled);
            // An unknown id reads as default, and a control kind without a value reads as null.
            Assert.Equal(0, "missing".GetValue<int>(root));
            Assert.Null(new Panel().GetValue<string>());
        }

        [Fact]
        public void SelectTakesIdentifiersAndKeepsTheSelectionOnUnknownValues()
        {
            var ddl = Fill(new DropDownList());
            ddl.Select(new Item { Id = 3 });
            Assert.Equal("3", ddl.SelectedValue);
            ddl.Select("9");
            // A value no item has leaves the earlier selection in place.
            Assert.Equal("3", ddl.SelectedValue);
            ListControl radio = Fill(new RadioButtonList());
            radio.Select(new Item { Id = 2 });
            Assert.Equal("2", radio.SelectedValue);
        }

        [Fact]
        public void EnableAndDisableReachValidatorsAlsoInsideAnUpdatePanel()
        {
            var root = new Root();
            var text = new TextBox { ID = "name" };
            var html = new HtmlInputText { ID = "city" };
            var direct = new RequiredFieldValidator { ControlToValidate = "name" };
            var panel = new UpdatePanel();
            var inPanel = new RequiredFieldValidator { ControlToValidate = "city" };
            root.Controls.Add(text);
            root.Controls.Add(html);
            root.Controls.Add(direct);
            root.Controls.Add(panel);
            panel.ContentTemplateContainer.Controls.Add(inPanel);

            "name".Disable(root);
            "city".Disable(root);
            // Web controls and validators turn off through Enabled and the HTML input through a
            // "disabled" attribute; the validator inside the update panel is reached too.
            Assert.Equal(new object[] { false, false, "disabled", false }, new object[] { text.Enabled, direct.Enabled, html.Attributes["disabled"], inPanel.Enabled });
            "name".Enable(root);
            "city".Enable(root);
            // Enabling removes the attribute rather than setting it to another value.
            Assert.Equal(new object[] { true, true, null, true }, new object[] { text.Enabled, direct.Enabled, html.Attributes["disabled"], inPanel.Enabled });
        }

        [Fact]
        public void ShowAndHideSetVisibility()
        {
            var root = new Root();
            var text = new TextBox { ID = "name" };
            root.Controls.Add(text);
            "name".Hide(root);
            Assert.False(text.Visible);
            text.Show();
            Assert.True(text.Visible);
            "missing".Hide(root);
        }

        private enum Kind { First, Second }

        [Fact]
        public void ConvertReadsTextAsTheAskedType()
        {
            var guid = Guid.NewGuid();
            // Unreadable or empty text gives the default (0 or null), "yes" is not a bool so it
            // reads false, and enums read by name in any case or by number.
            Assert.Equal(new object[] { 12, 12, null, 0, true, false, 2.5m, guid, Kind.Second, Kind.Second, (Kind?)null, null, "" },
                new object[] { "12".Convert<int>(), "12".Convert<int?>(), "".Convert<int?>(), "12x".Convert<int>(), "True".Convert<bool>(), "yes".Convert<bool>(),
                    2.5m.ToString().Convert<decimal>(), guid.ToString().Convert<Guid>(), "second".Convert<Kind>(), "1".Convert<Kind>(), ((string)null).Convert<Kind?>(),
                    ((string)null).Convert<string>(), "".Convert<string>() });
            // The date is written with the current culture, so the test expects reading to use the
            // same culture.
            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 29).ToString().Convert<DateTime>());
            Assert.Equal(default(DateTime), "31/31/2024x".Convert<DateTime>());
        }
    }
}
