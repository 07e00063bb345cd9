/*
 * Drives the NoGo settings dialog through the main window's Meters menu and checks what it writes
 * into the application settings. Open writes meter 1's function code and counter before the menu
 * click, so the dialog loads in that function. Set fills in the condition and both limits, presses
 * NoGo_Set and reports whether the dialog went away, which is how the tests tell that an entry was
 * accepted.
 */
using System.Windows.Forms;
using Xunit;
using Settings = Final_DMM.Properties.Settings;

namespace Final_DMM.Tests
{
    public class NoGo_SettingsTests
    {
        /// <summary>Opens the NoGo dialog from the main window for meter 1, in the function the logging forms left in the settings.</summary>
        private static NoGo_Settings Open(string fun_code, string fun_counter)
        {
            Meters.Start(2);
            MDIParent1 main = Ui.Start();
            // Index 0 is written before the dialog opens, because the dialog is opened in the
            // function these settings hold.
            Settings.Default.NoGo_Func_Code_[0] = fun_code;
            Settings.Default.NoGo_Func_Counter_[0] = fun_counter;
            Ui.ClickMenu(main, "Meters", "NoGo Settings");
            NoGo_Settings nogo = Ui.Open<NoGo_Settings>();
            Ui.Pump(400);
            return nogo;
        }

        private static bool Set(NoGo_Settings nogo, string condition, string lower, string upper)
        {
            Ui.Get<ComboBox>(nogo, "Condition").SelectedItem = condition;
            Ui.Get<TextBox>(nogo, "Value1").Text = lower;
            Ui.Get<TextBox>(nogo, "Value2").Text = upper;
            Ui.Get<Button>(nogo, "NoGo_Set").PerformClick();
            Ui.Pump(100);
            // A refused entry keeps the dialog open and visible, so false here means the limits
            // were not accepted.
            return nogo.IsDisposed || !nogo.Visible;
        }

        [Fact]
        public void Limits_set_for_a_meter_are_held_in_the_settings()
        {
            Ui.Run(() =>
            {
                NoGo_Settings nogo = Open("3", "0");
                Assert.Equal("DMM 1", Ui.Get<ComboBox>(nogo, "Meter_Name").Text);
                Assert.True(Set(nogo, "Both", "1.5", "4.25"));
                // Stored values are looked up at the index of the meter's port name in Port_Name_,
                // not at position 0.
                int k = Settings.Default.Port_Name_.IndexOf("/dev/ttyUSB0");
                Assert.Equal("Both", Settings.Default.NoGo_Condi_[k]);
                Assert.Equal("1.5", Settings.Default.NoGo_1st_[k]);
                Assert.Equal("4.25", Settings.Default.NoGo_2nd_[k]);
                // The set flag is kept as the string "True", not as a bool.
                Assert.Equal("True", Settings.Default.NoGo_Set_Flag[k]);
            });
        }

        [Fact]
        public void A_limit_outside_the_functions_range_or_a_lower_above_the_upper_is_refused()
        {
            Ui.Run(() =>
            {
                NoGo_Settings nogo = Open("3", "0");
                Assert.False(Set(nogo, "Both", "1", "5000"));
                Assert.True(Ui.Get<Label>(nogo, "label3").Visible);
                Assert.False(Set(nogo, "Both", "5", "1"));
                // Neither Set above was accepted, so "Both" must not have reached the stored
                // condition.
                Assert.NotEqual("Both", Settings.Default.NoGo_Condi_[Settings.Default.Port_Name_.IndexOf("/dev/ttyUSB0")]);
            });
        }

        [Fact]
        public void The_mV_upper_limit_goes_up_to_629_99()
        {
            Ui.Run(() =>
            {
                NoGo_Settings nogo = Open("4", "1");
                // An empty lower limit goes with OverFlow, and 615 must pass and be stored exactly
                // as typed.
                Assert.True(Set(nogo, "OverFlow", "", "615"));
                Assert.Equal("615", Settings.Default.NoGo_2nd_[Settings.Default.Port_Name_.IndexOf("/dev/ttyUSB0")]);
            });
        }
    }
}
