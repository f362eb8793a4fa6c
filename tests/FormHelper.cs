/*
 * Reflection helpers the tests use to open the real main window and drive its private controls by
 * member name. `Get` reads a field or property from an object, and `Call` invokes a method on an
 * instance or on a type. `OpenMainForm` comes first in every UI test. `Choose` then picks a
 * product type and returns that type's parameter panel. The remaining helpers only work on a panel
 * returned by `Choose`: they fill its numeric fields, pick its corner, and find its toolbar,
 * key-group check boxes and key-group controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardenor.ProductModelGeneratorSimplified;

namespace Gardenor.Tests
{
    /// <summary>
    /// Reaches the generator's private controls the way its own code joins them.
    /// </summary>
    internal static class FormHelper
    {
        /// <summary>
        /// Walks from the runtime type down through each base type, because `GetField` and
        /// `GetProperty` do not return private members declared on a base type. At each level a
        /// field wins over a property of the same name. The first match ends the search.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
                // A property getter that throws arrives wrapped in `TargetInvocationException`, so
                // the inner exception is rethrown. Tests can then check the getter's own exception
                // type.
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (p != null)
                {
                    try
                    {
                        return (T)p.GetValue(owner);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                }
            }
            // Reached only after every type in the chain lacks the name; the message names the
            // runtime type.
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>
        /// If `owner` is a `Type`, the method is looked up on it and invoked with a null target,
        /// which calls a static method. Through `params`, a call like `Call(form, "X", null,
        /// EventArgs.Empty)` passes the two arguments an event handler expects. The lookup is by
        /// name alone, so an overloaded name makes `GetMethod` throw `AmbiguousMatchException`.
        /// </summary>
        public static object Call(object owner, string name, params object[] args)
        {
            Type t = owner as Type ?? owner.GetType();
            MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return m.Invoke(owner is Type ? null : owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The main window as the program starts it, reading its settings from the output folder.
        /// </summary>
        public static MainForm OpenMainForm()
        {
            // The current directory is set to the output folder first, so the constructor's
            // relative settings paths resolve there.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            var form = new MainForm();
            form.Show();
            // Pumps the messages queued by showing the window before the caller starts touching
            // its controls.
            Application.DoEvents();
            return form;
        }

        public static ModelParametersControls Choose(MainForm form, string type)
        {
            var ppc = Get<ProductParametersControl>(form, "productParametersControl");
            var combo = Get<ComboBox>(ppc, "productTypeComboBox");
            // Setting `SelectedItem` raises the same selection handlers a user's choice would,
            // which shows the chosen panel.
            combo.SelectedItem = type;
            // The panel comes from the private map keyed by type name; an unlisted type throws
            // `KeyNotFoundException`.
            return Get<System.Collections.Generic.Dictionary<string, ModelParametersControls>>(ppc, "dictionary")[type];
        }

        public static void Set(object owner, string numeric, decimal value)
        {
            // Setting `Value` outside the control's `Minimum`..`Maximum` throws
            // `ArgumentOutOfRangeException`.
            Get<NumericUpDown>(owner, numeric).Value = value;
        }

        public static void Areas(ModelParametersControls mp, decimal oaWidth, decimal oaHeight, decimal aaWidth, decimal aaHeight, decimal top)
        {
            Set(mp, "OAWidthEasyEditNumericUpDown", oaWidth);
            Set(mp, "OAHeightEasyEditNumericUpDown", oaHeight);
            Set(mp, "AAWidthEasyEditNumericUpDown", aaWidth);
            Set(mp, "AAHeightEasyEditNumericUpDown", aaHeight);
            Set(mp, "marginTopEasyEditNumericUpDown", top);
        }

        public static void Corner(ModelParametersControls mp, string corner)
        {
            var panel = Get<FlowLayoutPanel>(mp, "ccbDockFlowLayoutPanel");
            // Matches the radio button's `Name`, not its visible `Text`. `Single` throws unless
            // exactly one button has that name.
            panel.Controls.OfType<RadioButton>().Single(r => r.Name == corner).Checked = true;
        }

        public static ToolbarSettingControl Toolbar(ModelParametersControls mp)
        {
            return Get<ToolbarSettingControl>(mp, "toolbarSettingControl");
        }

        public static CheckBox GroupBox(ToolbarSettingControl toolbar, string name)
        {
            return Get<FlowLayoutPanel>(toolbar, "VKGroupDockFlowLayoutPanel").Controls.OfType<CheckBox>().Single(c => c.Name == name);
        }

        public static VirtualKeyGroupControl[] Groups(ToolbarSettingControl toolbar)
        {
            return Get<FlowLayoutPanel>(toolbar, "toolbarItemFlowLayoutPanel").Controls.OfType<VirtualKeyGroupControl>().ToArray();
        }

        /// <summary>
        /// The X offset is not set here, because the panel derives it from the open-area width and
        /// the key row.
        /// </summary>
        public static void KeyGroup(VirtualKeyGroupControl group, decimal count, decimal width, decimal height, decimal space, decimal offsetY)
        {
            Set(group, "VKCountEasyEditNumericUpDown", count);
            Set(group, "VKSizeWidthEasyEditNumericUpDown", width);
            Set(group, "VKSizeHeightEasyEditNumericUpDown", height);
            Set(group, "VKSpaceEasyEditNumericUpDown", space);
            Set(group, "OAOffsetYEasyEditNumericUpDown", offsetY);
        }
    }
}
