/*
 * Lets the user choose which virtual key groups (left-right, bottom, left, right) make up a
 * toolbar and turns the chosen groups into an array of ToolbarModel. The constructor creates one
 * check box and one group control per position. Checking a box adds its group to the item flow
 * panel and unchecking removes it, so the panel holds the groups in the order they were checked.
 * GetValue walks that panel, and a shared open-area width is pushed into each group that is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gardenor.Otd;

namespace Gardenor.ProductModelGeneratorSimplified
{
    public partial class ToolbarSettingControl : UserControl
    {
        /// <summary>
        /// Mirrors the check box that GetValue reads to decide whether each group's key begin value
        /// stays at zero or accumulates.
        /// </summary>
        public bool isKeyBeginValueSame
        {
            get
            {
                return isKeyBeginValueSameCheckBox.Checked;
            }
        }

        /// <summary>
        /// Last width passed to SetVirtualKeyGroupOpenAreaPaddingX; it is applied to a group each
        /// time that group is checked, and it is zero until that method is called.
        /// </summary>
        private decimal openAreaWidth;

        private enum VirtualKeyGroupPosition
        {
            LeftRight,
            Bottom,
            Left,
            Right,
        }

        /// <summary>
        /// One factory per position, shared by all instances; each instance calls every factory in
        /// its constructor, so instances never share group controls.
        /// </summary>
        private static readonly Dictionary<VirtualKeyGroupPosition, Creator<VirtualKeyGroupControl>> group;
        private Dictionary<VirtualKeyGroupPosition, CheckBox> checkBoxGroup;

        private static string ToString(VirtualKeyGroupPosition value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Tells whether two positions cannot be chosen together, which holds only for LeftRight
        /// against Left or Right. The arguments are swapped so the smaller enum value comes first:
        /// Against(Right, LeftRight) becomes Against(LeftRight, Right) and returns true. A position
        /// never conflicts with itself.
        /// </summary>
        private static bool Against(VirtualKeyGroupPosition left, VirtualKeyGroupPosition right)
        {
            if(left > right)
            {
                return Against(right, left);
            }
            if(left == VirtualKeyGroupPosition.LeftRight)
            {
                if((right == VirtualKeyGroupPosition.Left) || (right == VirtualKeyGroupPosition.Right))
                {
                    return true;
                }
            }

            return false;
        }

        public delegate T Creator<T>();

        static ToolbarSettingControl()
        {
            group = new Dictionary<VirtualKeyGroupPosition, Creator<VirtualKeyGroupControl>>();
            group.Add(VirtualKeyGroupPosition.LeftRight, delegate ()
            {
                return new LRVirtualKeyControl();
            });
            group.Add(VirtualKeyGroupPosition.Bottom, delegate ()
            {
                return new BottomVirtualKeyControl();
            });
            group.Add(VirtualKeyGroupPosition.Left, delegate ()
            {
                return new LeftVirtualKeyControl();
            });
            group.Add(VirtualKeyGroupPosition.Right, delegate ()
            {
                return new RightVirtualKeyControl();
            });
        }

        public ToolbarSettingControl()
        {
            InitializeComponent();
            checkBoxGroup = new Dictionary<VirtualKeyGroupPosition, CheckBox>();

            this.SuspendLayout();
            foreach (KeyValuePair<VirtualKeyGroupPosition, Creator<VirtualKeyGroupControl>> i in group)
            {
                // TabIndex is the number of check boxes already in the dock panel, which gives 0,
                // 1, 2, 3 in creation order.
                var checkBox = new CheckBox
                {
                    Name = ToString(i.Key),
                    Text = GetVirtualKeyGroupPositionName(i.Key),
                    AutoSize = true,
                    TabStop = true,
                    TabIndex = VKGroupDockFlowLayoutPanel.Controls.Count,
                };

                var vkGroup = i.Value.Invoke();
                vkGroup.openAreaWidth = openAreaWidth;
                checkBoxGroup.Add(i.Key, checkBox);
                // An unchecked key group sits in no panel, so it is disposed with this control.
                this.Disposed += delegate { vkGroup.Dispose(); };
                checkBox.CheckedChanged += delegate (object sender, EventArgs e)
                {
                    if (checkBox.Checked)
                    {
                        // The current width is reapplied on every check, so a group picks up width
                        // changes made while it was hidden.
                        vkGroup.SetOpenAreaPaddingX(openAreaWidth);
                        toolbarItemFlowLayoutPanel.Controls.Add(vkGroup);
                    }
                    else
                    {
                        toolbarItemFlowLayoutPanel.Controls.Remove(vkGroup);
                    }
                    // After every change, each box is disabled if any checked box conflicts with
                    // it: checking LeftRight disables Left and Right, and checking either of those
                    // disables LeftRight.
                    foreach(KeyValuePair<VirtualKeyGroupPosition, CheckBox> j in checkBoxGroup)
                    {
                        bool enabled = true;
                        foreach(KeyValuePair<VirtualKeyGroupPosition, CheckBox> k in checkBoxGroup)
                        {
                            if(k.Value.Checked && Against(j.Key, k.Key))
                            {
                                enabled = false;
                                break;
                            }
                        }
                        j.Value.Enabled = enabled;
                    }
                };
                VKGroupDockFlowLayoutPanel.Controls.Add(checkBox);
            }
            this.ResumeLayout();
            this.Disposed += ToolbarSettingControl_Disposed;
        }

        /// <summary>
        /// Empties the item flow panel and disposes the position check boxes; the group controls
        /// are disposed by the handlers attached in the constructor.
        /// </summary>
        void ToolbarSettingControl_Disposed(object sender, EventArgs e)
        {
            toolbarItemFlowLayoutPanel.Controls.Clear();
            foreach(KeyValuePair<VirtualKeyGroupPosition, CheckBox> i in checkBoxGroup)
            {
                i.Value.Dispose();
            }
        }

        private string GetVirtualKeyGroupPositionName(VirtualKeyGroupPosition value)
        {
            string result = string.Empty;

            switch(value)
            {
                case VirtualKeyGroupPosition.Bottom:
                    result = toolbarSettingStringProvider.Bottom;
                    break;
                case VirtualKeyGroupPosition.Left:
                    result = toolbarSettingStringProvider.Left;
                    break;
                case VirtualKeyGroupPosition.Right:
                    result = toolbarSettingStringProvider.Right;
                    break;
                case VirtualKeyGroupPosition.LeftRight:
                    result = toolbarSettingStringProvider.LeftRight;
                    break;
                default:
                    result = toolbarSettingStringProvider.Invalid;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Stores the model at index and returns false once the next slot would be past the end;
        /// with length 4, storing at index 3 returns false. The caller advances its own index.
        /// </summary>
        private bool AddToolbarModel(ToolbarModel[] toolbars, ToolbarModel tbItem, int index)
        {
            toolbars[index++] = tbItem;
            if(index >= toolbars.Length)
            {
                return false;
            }
            return true;
        }

        public ToolbarModel[] GetValue()
        {
            ToolbarModel[] toolbars = new ToolbarModel[ParameterModelDefinition.ToolBarCount];

            int index = 0;
            byte keyBeginValue = 0;
            bool isBeginSame = isKeyBeginValueSameCheckBox.Checked;
            foreach(var c in toolbarItemFlowLayoutPanel.Controls)
            {
                // Groups are read in panel order, which is the order their boxes were checked, and
                // each receives the current begin value.
                ToolbarModel[] result = ((VirtualKeyGroupControl)c).GetValue(keyBeginValue);
                foreach(ToolbarModel i in result)
                {
                    if (!AddToolbarModel(toolbars, i, index++))
                    {
                        break;
                    }
                }

                // When begin values differ, the next group starts after this group's keys, taken
                // from its first model: a first group with keyCount 8 makes the next group start
                // at 8.
                if (!isBeginSame)
                {
                    keyBeginValue += (byte)result[0].keyCount;
                }
            }
            return toolbars;
        }

        /// <summary>
        /// Stores the width for groups checked later and applies it to the groups currently shown.
        /// </summary>
        public void SetVirtualKeyGroupOpenAreaPaddingX(decimal width)
        {
            openAreaWidth = width;
            foreach(var c in toolbarItemFlowLayoutPanel.Controls)
            {
                var i = c as VirtualKeyGroupControl;
                if (c != null)
                {
                    i.SetOpenAreaPaddingX(width);
                }
            }
        }
    }
}
