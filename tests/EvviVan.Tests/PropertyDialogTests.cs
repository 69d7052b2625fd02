/*
 * Opens the program's property dialogs on a page loaded from small.circ, on Page's copy of it, or
 * on components built in the test. Each test calls the main window's _f281_, _f282_ or _f2d8_ and
 * takes the new dialog from main._f9bd_. Controls are set through their private field names, OK
 * and Apply are run through handlers or PerformClick, and the tests then check the changed
 * component. Dialogs shown modally are filled by Modal from an Application.Idle handler, while the
 * call that showed them blocks.
 */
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
        /// <summary>
        /// Resolves a file in the data folder beside the test assembly, whatever the working
        /// directory.
        /// </summary>
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(PropertyDialogTests).Assembly.Location), "data", name);

        /// <summary>
        /// Reads from the object's runtime type, so the same helper serves dialogs, panels and the
        /// main window. A wrong name makes GetField return null and throw.
        /// </summary>
        static T Field<T>(object dialog, string name) =>
            (T)dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dialog);

        /// <summary>
        /// Runs an (object, EventArgs) handler with the dialog itself as sender. A handler's
        /// exception arrives wrapped in TargetInvocationException, which the thousands-separator
        /// test relies on.
        /// </summary>
        static void Press(object dialog, string handler) =>
            dialog.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(dialog, new object[] { dialog, EventArgs.Empty });

        [Fact]
        public void OkInTheObjectPropertiesWritesTheChangedPartNumberToTheComponent()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                // Loads the circuit with null arguments; its component list _f336_ is then
                // searched and changed directly.
                _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");

                // The call returns with the dialog open and listed in _f9bd_, so the dialog is not
                // modal.
                main._f281_(circuit, v1);
                // Single fails if no object properties dialog was added, or more than one.
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                Field<TextBox>(dialog, "_f600_").Text = "PN-4711";
                // _f22_ runs OK, which writes the part number into v1._f150d_ and closes the
                // dialog.
                Press(dialog, "_f22_");

                Assert.Equal("PN-4711", v1._f150d_.part_nr);
                // Closing takes the dialog out of _f9bd_; the later OK tests check this too.
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void OkInTheObjectPropertiesWritesTheJunctionStyleChosenForItsSides()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // A new component of kind _e67_ with nothing connected, added to an editable page.
                var junction = new FTComponent(_c8a_._f1577_._e67_);
                circuit._f336_.Add(junction);

                main._f281_(circuit, junction);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                _c59_ panel = Field<_c59_>(dialog, "_f3c7_");
                Assert.False(Field<RadioButton>(panel, "radioButtonSNW").Enabled); // no lines leave it
                Field<RadioButton>(panel, "radioButtonSmall").Checked = true;
                Press(dialog, "_f22_");

                // The radio button choice lands in _f1539_._f9ca_ as _f15bc_.Small.
                Assert.Equal(FTComponent._c8e_._f15bc_.Small, junction._f1539_._f9ca_);
            }
        }

        [Fact]
        public void LabelTakesItsOwnCustomLanguageUntilItInheritsTheCircuitsAgain()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                // Two languages are offered to dialogs, each pairing an ident with a _f1153_ text;
                // DE is at index 0.
                main._f500_ = new[] { new _c5d_._sc_ { ident = "DE", _f1153_ = "~LanguageGerman" }, new _c5d_._sc_ { ident = "ENUS", _f1153_ = "~LanguageEnglish" } };
                _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
                // The circuit's own language is ENUS, which an inheriting label must show.
                circuit._f9d5_ = "ENUS";
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");
                // v1 gets a text block whose _f9d5_ is left unset, which makes the dialog open in
                // inherit mode.
                v1._f1539_._f172f_ = new FTComponent._c8e_._c8f_ { _f12fc_ = new[] { "~Valve" } };

                main._f281_(circuit, v1);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                CheckBox inherit = Field<CheckBox>(dialog, "_f6c9_");
                ComboBox language = Field<ComboBox>(dialog, "_f6ca_");
                // With no language of its own the label inherits: the box starts ticked and the
                // combo shows the circuit's ENUS.
                Assert.True(inherit.Checked);
                Assert.Equal("ENUS", ((_c5d_._sc_)language.SelectedItem).ident);

                // Unticking enables the combo. Choosing index 0 writes DE at once, before any OK,
                // as the next assertion shows.
                inherit.Checked = false;
                language.SelectedIndex = 0;
                Assert.Equal("DE", v1._f1539_._f172f_._f9d5_);

                // Ticking again sets the label's own language back to null, returns the combo to
                // ENUS and disables it.
                inherit.Checked = true;
                Assert.Null(v1._f1539_._f172f_._f9d5_);
                Assert.Equal("ENUS", ((_c5d_._sc_)language.SelectedItem).ident);
                Assert.False(language.Enabled);
                // Closed without OK, since the control handlers have already written the changes.
                dialog.Close();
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
                // The text block's _f15f9_ gets a fresh _c5f_._c66_, where the scale spacing and
                // anchor are expected to land.
                diagram._f1539_._f172f_ = new FTComponent._c8e_._c8f_ { _f12fc_ = new[] { "<...>" }, _f1602_ = true, _f15f9_ = new _c5f_._c66_() };
                circuit._f336_.Add(diagram);

                main._f281_(circuit, diagram);
                // Pumps messages before the dialog is looked up; the lookup picks the dialog whose
                // _f48_ equals the diagram's ID.
                Application.DoEvents();
                _c56_ dialog = main._f9bd_.OfType<_c56_>().Single(d => d._f48_ == diagram.ID);
                Field<TextBox>(dialog, "textBoxScaleX").Text = "2.5";
                Field<TextBox>(dialog, "textBox_line_between_lines").Text = "150";
                Field<RadioButton>(dialog, "radioButtonBottom").Checked = true;
                // PerformClick on the public ButtonOK runs the real click path, not just the
                // handler.
                dialog.ButtonOK.PerformClick();

                // The typed "2.5" is stored as the number 2.5 in _f17b_.
                Assert.Equal(2.5, diagram._f1539_._f17b_);
                // The spacing typed as 150 is stored divided by 100: 150 / 100 = 1.5.
                Assert.Equal(1.5, diagram._f1539_._f172f_._f15f9_._fecc_);
                // Choosing radioButtonBottom sets _f6e8_.
                Assert.True(diagram._f1539_._f172f_._f15f9_._f6e8_);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        static FTComponent Potential(_c5f_ circuit, string name)
        {
            // The new component is of kind _e67_, with _f1585_ set and the given designation; it
            // is added to the circuit and returned.
            var p = new FTComponent(_c8a_._f1577_._e67_) { designation = name, _f1585_ = true };
            circuit._f336_.Add(p);
            return p;
        }

        static void Link(_c2d_ main, _c5f_ circuit, FTComponent from, FTComponent to)
        {
            // The _c40_ dialog is built directly on the circuit and from's ID, without the main
            // window opening it.
            var dialog = new _c40_(circuit, from.ID, main);
            // UpdateDialog fills the controls, so comboTarget has items to pick from.
            dialog.UpdateDialog();
            ComboBox targets = Field<ComboBox>(dialog, "comboTarget");
            // Items are matched on the designation followed by a space, so L1 cannot match an item
            // for L10. Single fails if nothing matches, or several items do.
            targets.SelectedItem = targets.Items.Cast<object>().Single(o => o.ToString().StartsWith(to.designation + " "));
            // Apply writes the link; the dialog is then closed by hand.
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
                // After the first link, both potentials carry the same non-empty value under
                // _cd0_._f1ad6_.
                string key = p2._f1525_(_cd0_._f1ad6_);
                Assert.NotEmpty(key);
                Assert.Equal(key, p1._f1525_(_cd0_._f1ad6_));

                // Links L3 to L2, which is already linked to L1.
                Link(main, circuit, p3, p2);
                Assert.Equal(key, p3._f1525_(_cd0_._f1ad6_));
                // L3 takes over the shared value and L1 is left empty, so L2's former partner
                // loses the link.
                Assert.Empty(p1._f1525_(_cd0_._f1ad6_));
            }
        }

        // A new page (editable) holding the small circuit's components.
        static _c5f_ Page() => new _c5f_(null, new _cf4_(null)._f1f13_(Data("small.circ"), null)._f336_);

        // Runs open, which shows a modal dialog of type T; fill gets the dialog once it is shown.
        static void Modal<T>(Action open, Action<T> fill) where T : Form
        {
            // Declared before it is assigned, so the lambda can remove itself from
            // Application.Idle.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Until the modal dialog is visible, each idle tick returns here and does nothing.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                if (dialog == null)
                    return;
                // Unsubscribing before fill matters: fill clicks buttons that pump messages, and a
                // second run would fill the same dialog again.
                Application.Idle -= idle;
                fill(dialog);
            };
            Application.Idle += idle;
            // open blocks inside the modal loop, which keeps raising Idle, and returns once fill
            // has closed the dialog.
            open();
            // Also removes the handler when no dialog of type T ever showed, so it cannot fire
            // during a later test.
            Application.Idle -= idle;
        }

        [Fact]
        public void OkInTheConnectorPropertiesNamesThePinAndShowsItsLabel()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // The component enumerates its connectors; this takes the first one of V1 with no
                // connection.
                _ca3_ pin = circuit._f336_.Single(c => c.designation == "V1").Cast<_ca3_>().First(c => c.connection == null);

                // _f282_ opens the connector dialog, while _f281_ opens a component's dialog.
                main._f282_(circuit, pin);
                _c14_ dialog = main._f9bd_.OfType<_c14_>().Single();
                Field<TextBox>(dialog, "textBoxID").Text = "1P";
                dialog.ButtonOK.PerformClick();

                Assert.Equal("1P", pin.designation);
                // OK gives the pin a label object _f1854_, adds it to the page and makes it
                // visible.
                Assert.Contains(pin._f1854_, circuit._f336_);
                Assert.True(pin._f1854_._f1539_.visible);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void OkInTheDimensionPropertiesStoresTheTypedValueAndAddsItsValueText()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                var dimension = new FTComponent(_c8a_._f1577_._e71_);
                dimension._f1539_.extent = new _s17_(40, 10);
                var lines = new FTComponent._c8e_._c90_._s20_[3];
                for (int i = 0; i < 3; i++)
                    lines[i].AddLine(i == 1 ? 40 : 0, 0, i == 0 ? 0 : 40, 10, 0.25, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                var layer = new FTComponent._c8e_._c90_();
                // The three segments make up the dimension's only layer.
                layer._f16f5_(lines);
                dimension._f1539_.Layers = new[] { layer };
                // Unit mm and scale 1 are set as named values before the dialog opens.
                dimension._f1521_("~DimensionUnit", "mm", "");
                dimension._f1521_("~DimensionScale", "1", "");
                circuit._f336_.Add(dimension);

                main._f281_(circuit, dimension);
                _c19_ dialog = main._f9bd_.OfType<_c19_>().Single();
                // Auto is turned off before typing; the test relies on this for the typed 42 to be
                // stored.
                Field<CheckBox>(dialog, "checkBoxAuto").Checked = false;
                Field<TextBox>(dialog, "textBoxValue").Text = "42";
                Field<Button>(dialog, "ButtonOK").PerformClick();

                // The value is stored under "~DimensionValue". A separate value text component is
                // added to the page, and its first line begins with 42 and may carry more text.
                Assert.Equal("42", dimension._f12ef_("~DimensionValue"));
                Assert.Contains(dimension._f1526_("~DimensionValueString"), circuit._f336_);
                Assert.StartsWith("42", dimension._f1526_("~DimensionValueString")._f1539_._f172f_._f12fc_[0]);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void OkInTheCrossReferencePropertiesLinksTheReference()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // For a Text component with _f17c4_ set, _f281_ opens the cross-reference dialog
                // _c17_.
                var text = new FTComponent(_c8a_._f1577_.Text) { _f17c4_ = true };
                circuit._f336_.Add(text);

                main._f281_(circuit, text);
                _c17_ dialog = main._f9bd_.OfType<_c17_>().Single();
                Field<TextBox>(dialog, "textReference").Text = "=A1";
                Field<CheckBox>(dialog, "checkLink").Checked = true;
                Field<Button>(dialog, "ButtonOK").PerformClick();

                // The reference text goes to _f1583_ and the link box to _f1584_.
                Assert.Equal("=A1", text._f1583_);
                Assert.True(text._f1584_);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        // Opens the properties of the designation label that V1 of the page shows.
        static _c1a_ OpenLabelDialog(_c2d_ main, out _c5f_ circuit, out FTComponent label)
        {
            main.Show();
            circuit = Page();
            FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");
            // After this call v1._f150e_ holds the label. On the page alone v1 has none, as the
            // last test shows.
            v1._f1782_(circuit, false, 3.5);
            label = v1._f150e_;

            main._f281_(circuit, label);
            return main._f9bd_.OfType<_c1a_>().Single();
        }

        [Fact]
        public void OkInTheLabelPropertiesTurnsAndAlignsTheLabel()
        {
            using (var main = new _c2d_(new string[0]))
            {
                _c1a_ dialog = OpenLabelDialog(main, out _c5f_ circuit, out FTComponent label);
                Field<TextBox>(dialog, "EditBoxRotation").Text = "90";
                Field<RadioButton>(dialog, "RadioButtonHorizontalRight").Checked = true;
                Field<Button>(dialog, "ButtonOK").PerformClick();

                // The rotation typed as "90" is stored as 90. The right-hand horizontal alignment
                // goes to the text block's _f15fc_.
                Assert.Equal(90, label._f1539_.rotation);
                Assert.Equal(FTComponent._c8e_._f15b8_.Right, label._f1539_._f172f_._f15fc_);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void ApplyInTheLabelPropertiesWithAThousandsSeparatorWritesNothingAndLeavesNoEditOpen()
        {
            using (var main = new _c2d_(new string[0]))
            {
                _c1a_ dialog = OpenLabelDialog(main, out _c5f_ circuit, out FTComponent label);
                int layer = label._f1539_.layer;
                // The layer is changed first, so the test shows that the later parse failure
                // leaves even this earlier change unwritten.
                Field<ComboBox>(dialog, "ComboBoxLayer").SelectedIndex = layer + 1;
                // "1,000.5" does not parse, and Press wraps the FormatException in
                // TargetInvocationException.
                Field<TextBox>(dialog, "TextBoxWidth").Text = "1,000.5";
                var e = Assert.Throws<TargetInvocationException>(() => Press(dialog, "ButtonApply_Click"));

                Assert.IsType<FormatException>(e.InnerException);
                // _f127d_ is false and the layer is unchanged, so Apply wrote nothing before it
                // failed.
                Assert.False(circuit._f127d_);
                Assert.Equal(layer, label._f1539_.layer);
                dialog.Close();
            }
        }

        [Fact]
        public void OkInTheTerminalPropertiesNamesTheTerminalAndShowsItsArrow()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // The terminal needs its _e68_ object set up front; the dialog writes the
                // designation and arrow flag into it.
                var terminal = new FTComponent(_c8a_._f1577_._e68_) { _e68_ = new FTComponent._c9b_() };
                circuit._f336_.Add(terminal);

                main._f281_(circuit, terminal);
                _c57_ dialog = main._f9bd_.OfType<_c57_>().Single();
                Field<TextBox>(dialog, "TextBoxDescription").Text = "3";
                Field<CheckBox>(dialog, "CheckBoxShowDirectionArrow").Checked = true;
                Field<Button>(dialog, "ButtonOK").PerformClick();

                Assert.Equal("3", terminal._e68_.designation);
                // The ticked arrow box ends up in _f383_.
                Assert.True(terminal._e68_._f383_);
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void TheTerminalsDisplayedDescriptionIsDrawn()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                var terminal = new FTComponent(_c8a_._f1577_._e68_) { _e68_ = new FTComponent._c9b_() };
                circuit._f336_.Add(terminal);

                main._f281_(circuit, terminal);
                _c57_ dialog = main._f9bd_.OfType<_c57_>().Single();
                Field<TextBox>(dialog, "TextBoxDescription").Text = "T5";
                Field<CheckBox>(dialog, "CheckBoxDisplayDescription").Checked = true;
                Field<Button>(dialog, "ButtonOK").PerformClick();

                // Displaying the description creates a label, found through _f1526_ with
                // _cd0_._f1ace_, whose first text line is T5.
                Assert.Equal("T5", terminal._f1526_(_cd0_._f1ace_)._f1539_._f172f_._f12fc_[0]);
            }
        }

        [Fact]
        public void OkInTheLineAttributesWritesTheNewRowToTheLine()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // Takes the first connector on the page that has a line, and edits that line.
                _c86_ wire = circuit._f336_.SelectMany(c => c.Cast<_ca3_>()).First(con => con.line != null).line;

                main._f2d8_(circuit, wire);
                _c2c_ dialog = main._f9bd_.OfType<_c2c_>().Single();
                // Adds a row straight to the grid: the name Medium, the value Oil and an empty
                // third cell.
                Field<DataGridView>(dialog, "gridAttributes").Rows.Add("Medium", "Oil", "");
                Field<Button>(dialog, "ButtonOK").PerformClick();

                // After OK, the line's named value Medium reads Oil.
                Assert.Equal("Oil", wire._f12ef_("Medium"));
                Assert.DoesNotContain(dialog, main._f9bd_);
            }
        }

        [Fact]
        public void OkInThePropertiesOfSeveralSelectedObjectsTurnsThemAll()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // A drawing window on the page, listed in _f99f_ and shown, gives the
                // multi-selection dialog a window to work from.
                var view = new _c8_(main, circuit);
                main._f99f_.Add(view);
                view.Show();
                Application.DoEvents();
                FTComponent[] valves = circuit._f336_.Where(c => c.designation == "V1" || c.designation == "V2").ToArray();
                // Selection is set through each valve's state, without any clicking.
                foreach (FTComponent v in valves)
                    v._f1539_.state = FTComponent._c8e_.State.Selected;

                // _f2d4_(false) shows the _ce_ dialog modally, so Modal fills it from its idle
                // handler.
                Modal<_ce_>(() => view._f2d4_(false), dialog =>
                {
                    Field<TextBox>(dialog, "textBoxRotation").Text = "90";
                    dialog.AcceptButton.PerformClick();
                });

                // Each selected valve now has rotation 90, not just the first one.
                Assert.All(valves, v => Assert.Equal(90, v._f1539_.rotation));
            }
        }

        [Fact]
        public void DefineElectricalPotentialAsksForTheTypeAndPutsTheWindowInThatMode()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                var view = new _c8_(main, Page());
                main._f99f_.Add(view);
                view.Show();
                Application.DoEvents();

                // _fd13_ is run with main as sender; it asks for the potential type in a modal
                // _c50_ dialog.
                Modal<_c50_>(() => Press(main, "_fd13_"), dialog =>
                {
                    Field<RadioButton>(dialog, "m_OptionElectricConnector").Checked = true;
                    dialog.ButtonOK.PerformClick();
                });

                // The drawing window reports the mode through _f272_, and _fae_ holds the electric
                // kind that was picked.
                Assert.True(view._f272_());
                Assert.Equal(_c8a_._f1578_.Electric, view._fae_);
            }
        }
    

        [Fact]
        public void DescriptionDisplayedInTheObjectPropertiesIsDrawnAndReopensTicked()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");

                main._f281_(circuit, v1);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                // _f94_ gets the description text, and _f6b5_ asks for it to be displayed.
                Field<TextBox>(dialog, "_f94_").Text = "Check valve";
                Field<CheckBox>(dialog, "_f6b5_").Checked = true;
                Press(dialog, "_f22_");
                // The component list is replaced by one derived from a clone, so the label is
                // found again by ID, not through the old v1 reference.
                circuit._f336_ = _c5f_._f13f1_(circuit.Clone(false, false, false), null); // as the main window's calculation does

                // From the component with v1's ID, _f1524_ with _cd0_._f1ab8_ leads through
                // _f17b8_ to the description label.
                FTComponent label = circuit._f1bc_(v1.ID)._f1524_(_cd0_._f1ab8_)._f17b8_;
                Assert.Contains(label, circuit._f336_);
                Assert.True(label._f1539_.visible);
                // Reopens the dialog through the label's _f17e3_; the display box must come back
                // ticked.
                main._f281_(circuit, label._f17e3_ as FTComponent);
                Assert.True(Field<CheckBox>(main._f9bd_.OfType<_c11_>().Single(), "_f6b5_").Checked);
            }
        }

        [Fact]
        public void ConnectorLabelDisplayReopensTickedAndUntickingHidesIt()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // Only the pin's ID is kept, because the list is replaced below; _f1cb_ looks the
                // pin up again each time.
                long pin = circuit._f336_.Single(c => c.designation == "V1").Cast<_ca3_>().First(c => c.connection == null).ID;

                main._f282_(circuit, circuit._f1cb_(pin));
                _c14_ dialog = main._f9bd_.OfType<_c14_>().Single();
                Field<TextBox>(dialog, "textBoxID").Text = "P2";
                dialog.ButtonOK.PerformClick();
                circuit._f336_ = _c5f_._f13f1_(circuit.Clone(false, false, false), null); // as the main window's calculation does

                main._f282_(circuit, circuit._f1cb_(pin));
                dialog = main._f9bd_.OfType<_c14_>().Single();
                CheckBox display = Field<CheckBox>(dialog, "doDisplay");
                // The label made by naming the pin counts as displayed when the dialog reopens.
                Assert.True(display.Checked);
                display.Checked = false;
                dialog.ButtonOK.PerformClick();

                // Single finds the one component whose first text line is P2, checking each null
                // first. It fails if unticking removed the label instead of hiding it.
                Assert.False(circuit._f336_.Single(c => c._f1539_._f172f_ != null && c._f1539_._f172f_._f12fc_ != null && c._f1539_._f172f_._f12fc_[0] == "P2")._f1539_.visible);
            }
        }

        [Fact]
        public void LineEndPointsAreShownAndWrittenInTheObjectProperties()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                // A line from (63,45) to (75,45) mm (4 units a mm) as Draw > Line makes it.
                var segment = new FTComponent._c8e_._c90_._s20_();
                // 48 units along x at y 0, from -24 to 24, which is 12 mm.
                segment.AddLine(new PointD(-24, 0), new PointD(24, 0), 0.25, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                var line = new FTComponent(_c8a_._f1577_._e6e_);
                line._f1539_._f15d0_("default");
                line._f1539_._f16f6_(new[] { segment }, 0);
                // The expected fields fit a centre at origin plus half the extent. 251 + 50 / 2 =
                // 276, and 276 ∓ 24 gives 252 and 300 units, or 63 and 75 mm. 178 + 4 / 2 = 180
                // units, or 45 mm.
                line._f1539_.origin = new PointD(251, 178);
                line._f1539_.extent = new _s17_(50, 4);
                circuit._f336_.Add(line);
                // The start X, start Y, end X and end Y boxes, in the order the expected arrays
                // use.
                string[] ends = { "_f689_", "_f68a_", "_f67f_", "_f680_" };

                main._f281_(circuit, line);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                Assert.Equal(new[] { "63", "45", "75", "45" }, ends.Select(f => Field<TextBox>(dialog, f).Text));
                // Zip pairs each box with its new value; moving the end to y 50 mm makes the line
                // slant.
                foreach (var end in ends.Zip(new[] { "66", "45", "72", "50" }, (f, v) => new { f, v }))
                    Field<TextBox>(dialog, end.f).Text = end.v;
                Press(dialog, "_f22_");

                // Reopening reads the stored end points back, so the check proves OK wrote them.
                main._f281_(circuit, line);
                dialog = main._f9bd_.OfType<_c11_>().Single();
                Assert.Equal(new[] { "66", "45", "72", "50" }, ends.Select(f => Field<TextBox>(dialog, f).Text));
                dialog.Close();
            }
        }

        [Fact]
        public void ADrawnRectangleGoesWhereItsPositionFieldsSay()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                var shape = new FTComponent._c8e_._c90_._s20_();
                // A 40 by 20 rectangle starting at (-20, -10), matching the extent set below.
                shape._f1629_(new PointD(-20, -10), new _s17_(40, 20), 0.25, System.Drawing.Color.Black, System.Drawing.Color.Transparent, LineStyle.STY_STDLINE);
                var rectangle = new FTComponent(_c8a_._f1577_._e6b_);
                rectangle._f1539_._f15d0_("default");
                rectangle._f1539_._f16f6_(new[] { shape }, 0);
                rectangle._f1539_.origin = new PointD(100, 100);
                rectangle._f1539_.extent = new _s17_(40, 20);
                circuit._f336_.Add(rectangle);

                main._f281_(circuit, rectangle);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                // 35 mm times 4 units a mm is 140 units, the origin.X the assertion expects.
                Field<TextBox>(dialog, "_f689_").Text = "35"; // mm, 4 units a mm
                Press(dialog, "_f22_");

                Assert.Equal(140, rectangle._f1539_.origin.X, 6);
            }
        }

        [Fact]
        public void ObjectPropertiesStayOpenWithTheEditsWhenADuplicateIdIsRefused()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");

                main._f281_(circuit, v1);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                // V2 already exists on the page, so OK meets a duplicate ID.
                Field<TextBox>(dialog, "_f612_").Text = "V2";
                EventHandler no = null;
                no = (s, e) =>
                {
                    // Any modal form counts, so the first question raised by OK is answered No and
                    // the handler removes itself.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box == null)
                        return;
                    Application.Idle -= no;
                    box.DialogResult = DialogResult.No;
                };
                Application.Idle += no;
                Press(dialog, "_f22_");
                // Called by hand, since nothing in the test activates the dialog after the
                // question closes.
                Press(dialog, "_f71_"); // activated again once the question has gone

                // V1 keeps its designation, and the dialog stays in _f9bd_ with the refused V2
                // still typed.
                Assert.Equal("V1", v1.designation);
                Assert.Contains(dialog, main._f9bd_);
                Assert.Equal("V2", Field<TextBox>(dialog, "_f612_").Text);
                dialog.Close();
            }
        }

        [Fact]
        public void OkInTheObjectPropertiesKeepsTheChosenDesignationConvention()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");

                main._f281_(circuit, v1);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                var panel = Field<DsgnCtrl.DetailedDesignationControl>(dialog, "_f67a_");
                // Installation A is combined with V1 under the convention chosen here.
                panel.comboBoxDesignationSystem.SelectedIndex = 1; // Fluidics
                panel.textBoxInstallation.Text = "A";
                // Apply writes A-V1; the OK that follows must keep it rather than rebuild the
                // designation.
                Press(dialog, "_f7b_"); // Apply, then OK
                string applied = v1.designation;
                Press(dialog, "_f22_");

                Assert.Equal("A-V1", applied);
                Assert.Equal(applied, v1.designation);
                // _f17f6_ has _f17ef_ set, and _f17ee_ equals _f17e5_._e94_.
                Assert.True(v1._f17f6_._f17ef_);
                Assert.Equal(FTComponent._f17e5_._e94_, v1._f17f6_._f17ee_);
                main._f281_(circuit, v1);
                dialog = main._f9bd_.OfType<_c11_>().Single();
                // Reopening shows combo index 1 again, read back from v1.
                Assert.Equal(1, Field<DsgnCtrl.DetailedDesignationControl>(dialog, "_f67a_").comboBoxDesignationSystem.SelectedIndex);
                dialog.Close();
            }
        }

        [Fact]
        public void OkInTheObjectPropertiesWithoutChangesAddsNoIdLabel()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                _c5f_ circuit = Page();
                FTComponent v1 = circuit._f336_.Single(c => c.designation == "V1");
                int count = circuit._f336_.Count;

                main._f281_(circuit, v1);
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();
                // _f613_ starts unticked, so OK without edits must create no label.
                Assert.False(Field<CheckBox>(dialog, "_f613_").Checked);
                Press(dialog, "_f22_");

                Assert.Null(v1._f150e_);
                // v1._f150e_ stays null and the component count is unchanged.
                Assert.Equal(count, circuit._f336_.Count);
            }
        }
    }
}
