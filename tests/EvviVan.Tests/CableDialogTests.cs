/*
 * Opens the contact table dialog (_c15_) and the cable symbol dialog (_c5_) through the main
 * window's properties dispatcher _f281_, then checks what OK, renumber and reverse write back into
 * the circuit read from small.circ. Each test builds its own _c2d_ window, adds a fresh component
 * to the loaded circuit and finds the open dialog in _f9bd_ by the component ID the dialog holds
 * in _f48_. The contact table test works from an Application.Idle handler because _f281_ does not
 * return while that dialog is open. The cable dialog is still open when _f281_ returns, so those
 * tests press its buttons directly. Private controls are reached by reflection through Field, and
 * the xUnit collection keeps these tests from running in parallel with others that share the
 * drawing window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// The contact table dialog (_c15_) and the cable symbol dialog (_c5_), opened through the main
    /// window's properties dispatcher.
    /// </summary>
    [Collection("DrawingWindow")]
    public class CableDialogTests
    {
        /// <summary>
        /// Test files are looked up in a data folder beside the test assembly, so the working
        /// directory does not matter.
        /// </summary>
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(CableDialogTests).Assembly.Location), "data", name);

        /// <summary>
        /// Looks up a public or non-public instance field on the dialog's runtime type; a wrong
        /// name leaves GetField with null and fails with a NullReferenceException, and a wrong T
        /// fails the cast.
        /// </summary>
        static T Field<T>(object dialog, string name) =>
            (T)dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dialog);

        [Fact]
        public void OkInTheContactTableDialogWritesScaleAndAlignmentToTheTable()
        {
            // The using disposes the window even when an assert fails.
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
                // The dialog is matched to this component through table.ID, so a new component is
                // built and its text marked as a SwitchingElementsTable.
                var table = new FTComponent(_c8a_._f1577_._e72_);
                table._f1539_._f172f_ = new FTComponent._c8e_._c8f_(new string[0], "Arial", 8.0, FontStyle.Regular, 0.0, Color.Black,
                    FTComponent._c8e_._f15b8_.Left, FTComponent._c8e_._f15b9_.Top, FTComponent._c8e_._c8f_._f15fe_.SwitchingElementsTable);
                circuit._f336_.Add(table);

                // The dialog is modal: it is filled in and confirmed from the idle loop of its
                // own message loop.
                bool seen = false;
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    // The handler runs on every idle turn, including before the dialog exists, and
                    // returns until a visible _c15_ for this table shows up.
                    _c15_ dialog = main._f9bd_.OfType<_c15_>().FirstOrDefault(d => d.Visible && d._f48_ == table.ID);
                    if (dialog == null)
                        return;
                    // The handler is unhooked before the click, so it fills in and confirms the
                    // dialog only once.
                    Application.Idle -= idle;
                    seen = true;
                    Field<TextBox>(dialog, "textBoxScaleX").Text = "2.5";
                    Field<RadioButton>(dialog, "radioRight").Checked = true;
                    dialog.ButtonOK.PerformClick();
                };
                Application.Idle += idle;
                main._f281_(circuit, table);
                // The second removal covers the case where no dialog appeared and the handler is
                // still hooked.
                Application.Idle -= idle;

                Assert.True(seen);
                // The typed scale 2.5 must end up in _f17b_, and the right alignment must set the
                // table's _f6e7_ flag.
                Assert.Equal(2.5, table._f1539_._f17b_);
                Assert.True(table._f1539_._f172f_.SwitchingElementsTable._f6e7_);
                Assert.Empty(main._f9bd_.OfType<_c15_>());
            }
        }

        // Opens the properties of a cable symbol on small.circ that holds the circuit's first wire.
        static _c5_ OpenCableSymbolDialog(_c2d_ main, out _c5f_ circuit, out _c86_ wire, out FTComponent symbol)
        {
            main.Show();
            circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
            // Takes the line of the first connector, across all components, that has one; First
            // throws if small.circ holds none.
            wire = circuit._f336_.SelectMany(c => c.Cast<_ca3_>()).First(con => con.line != null).line;
            symbol = new FTComponent(_c8a_._f1577_._e6f_);
            symbol._e6f_ = new FTComponent._c9e_();
            // The symbol's cable entry names the wire only by its ID in _f8dc_.
            symbol._e6f_.wires.Add(new FTComponent._c9e_._c9f_ { _f8dc_ = wire.ID });
            circuit._f336_.Add(symbol);

            main._f281_(circuit, symbol);
            Application.DoEvents();
            // Out parameters cannot be captured by a lambda, so the symbol is copied into a local
            // first.
            FTComponent opened = symbol;
            return main._f9bd_.OfType<_c5_>().Single(d => d._f48_ == opened.ID);
        }

        [Fact]
        public void OkInTheCableSymbolDialogWritesTheRenumberedWiresToTheSymbolAndItsLines()
        {
            using (var main = new _c2d_(new string[0]))
            {
                _c5_ dialog = OpenCableSymbolDialog(main, out _c5f_ circuit, out _c86_ wire, out FTComponent symbol);
                Field<NumericUpDown>(dialog, "numericUpDownStartNum").Value = 5;
                Field<Button>(dialog, "buttonCableRenumber").PerformClick();
                Field<Button>(dialog, "ButtonOK").PerformClick();

                // Renumbering from 5 with a single wire gives it the designation "5", which OK
                // writes both to the wire and to the symbol's entry _f1813_.
                Assert.Equal("5", wire.designation);
                Assert.Equal("5", symbol._e6f_.wires[0]._f1813_);
                Assert.Empty(main._f9bd_.OfType<_c5_>());
            }
        }

        [Fact]
        public void ReverseAndApplyPassOverAWireWithoutCableDataAndUnlockTheCircuit()
        {
            using (var main = new _c2d_(new string[0]))
            {
                _c5_ dialog = OpenCableSymbolDialog(main, out _c5f_ circuit, out _c86_ wire, out FTComponent symbol);
                wire._f151b_ = null;
                // _f1280_ is called before the click, so the asserts show that reverse, even with
                // no cable data on the wire, leaves _f127d_ false and marks the circuit changed.
                circuit._f1280_();
                Field<Button>(dialog, "buttonCableReverse").PerformClick();

                Assert.False(circuit._f127d_);
                Assert.True(circuit.Changed);
                // No OK or Cancel was pressed here, so the dialog is closed by hand before the
                // window is disposed.
                dialog.Close();
            }
        }
    }
}
