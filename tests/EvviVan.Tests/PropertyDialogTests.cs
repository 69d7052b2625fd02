using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// The property dialogs, driven through their own handlers on the small test circuit or on
    /// objects built here.
    /// </summary>
    [Collection("DrawingWindow")]
    public class PropertyDialogTests
    {
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(PropertyDialogTests).Assembly.Location), "data", name);

        static T Field<T>(object dialog, string name) =>
            (T)dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dialog);

        static void Press(object dialog, string handler) =>
            dialog.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(dialog, new object[] { dialog, EventArgs.Empty });

        [Fact]
        public void OkInTheObjectPropertiesWritesTheChangedPartNumberToTheComponent()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");

                main._f281_(circuit, v1);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                Field<TextBox>(dialog, "_f600_").Text = "PN-4711";
                Press(dialog, "_f22_");

                Assert.Equal("PN-4711", v1._f150d_.part_nr);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void OkInTheTerminalDiagramPropertiesWritesScaleSpacingAndAnchorToTheDiagram()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
                var diagram = new FTComponent(_c8a_._f1577_.Table);
                diagram._f1539_._f172f_ = new FTComponent._c8e_._c8f_ { _f12fc_ = new[] { "<...>" }, _f1602_ = true, _f15f9_ = new _c5f_._c66_() };
                circuit._f336_.Add(diagram);

                main._f281_(circuit, diagram);
                Application.DoEvents();
                _c56_ dialog = main._f9bd_.OfType<_c56_>().Single(d => d._f48_ == diagram.ID);
                Field<TextBox>(dialog, "textBoxScaleX").Text = "2.5";
                Field<TextBox>(dialog, "textBox_line_between_lines").Text = "150";
                Field<RadioButton>(dialog, "radioButtonBottom").Checked = true;
                dialog.ButtonOK.PerformClick();

                Assert.Equal(2.5, diagram._f1539_._f17b_);
                Assert.Equal(1.5, diagram._f1539_._f172f_._f15f9_._fecc_);
                Assert.True(diagram._f1539_._f172f_._f15f9_._f6e8_);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        static FTComponent Potential(_c5f_ circuit, string name)
        {
            var p = new FTComponent(_c8a_._f1577_._e67_) { designation = name, _f1585_ = true };
            circuit._f336_.Add(p);
            return p;
        }

        static void Link(_c2d_ main, _c5f_ circuit, FTComponent from, FTComponent to)
        {
            var dialog = new _c40_(circuit, from.ID, main);
            dialog.UpdateDialog();
            ComboBox targets = Field<ComboBox>(dialog, "comboTarget");
            targets.SelectedItem = targets.Items.Cast<object>().Single(o => o.ToString().StartsWith(to.designation + " "));
            Press(dialog, "ButtonApply_Click");
            dialog.Close();
        }

        [Fact]
        public void LinkingAPotentialToAnAlreadyLinkedOneTakesItFromItsFormerPartner()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
                FTComponent p1 = Potential(circuit, "L1"), p2 = Potential(circuit, "L2"), p3 = Potential(circuit, "L3");

                Link(main, circuit, p1, p2);
                string key = p2._f1525_(_cd0_._f1ad6_);
                Assert.NotEmpty(key);
                Assert.Equal(key, p1._f1525_(_cd0_._f1ad6_));

                Link(main, circuit, p3, p2);
                Assert.Equal(key, p3._f1525_(_cd0_._f1ad6_));
                Assert.Empty(p1._f1525_(_cd0_._f1ad6_));
            }
        }
    }
}
