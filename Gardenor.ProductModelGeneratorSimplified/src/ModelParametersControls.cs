/*
 * A Windows Forms control that edits a product's screen geometry and toolbar key groups and
 * converts them into device parameter structures. The constructor takes a ProductParameterModel,
 * builds the controls and adds one radio button for each dock corner the model allows. The public
 * getters compute their results from the current control values on every access. ScreenParam lays
 * out the active area and places cameras according to the checked corner, and CcbStatus checks the
 * active-area diagonal through ScreenParam before it copies the LED pulse. All of them read
 * productParam, whose ReflectorOffset is overwritten whenever the reflector offset box changes.
 */
namespace Gardenor.ProductModelGeneratorSimplified
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Gardenor.Otd;

    public class ModelParametersControls : UserControl
    {
        /// <summary>
        /// Does nothing itself; the public constructor chains to it.
        /// </summary>
        private ModelParametersControls()
        {
        }

        /// <summary>
        /// The order matters: InitializeComponent must run before the radio buttons are added and
        /// before the reflector box is touched, because both use controls it creates.
        /// </summary>
        public ModelParametersControls(ProductParameterModel ppm)
            : this()
        {
            productParam = ppm;
            InitializeComponent();
            ProductAreaGroupBox.Text = productParam.TypeName;
            InitCcbDockRadioButton();
            // Captured before the box is set, so the checkbox handler can restore it later.
            defaultReflectorOffset = productParam.ReflectorOffset;
            // InitializeComponent has already hooked ValueChanged, so this assignment can go
            // through the handler, which writes the same value back into productParam.
            reflectorOffsetEasyEditNumericUpDown.Value = (decimal)defaultReflectorOffset;
            reflectorOffsetEasyEditNumericUpDown.Enabled = false;
            reflectorOffsetCheckBox.Checked = false;
        }

        public string ProductType { get { return this.productParam.TypeName; } }

        /// <summary>
        /// Builds a fresh collection on each read by splitting every valid toolbar into groups of
        /// at most ParameterModelDefinition.VirtualKeyCount keys. With a group size of 8, for
        /// example, a toolbar of 19 keys gives remainder 3 and 3 groups holding 8, 8 and 3 keys.
        /// </summary>
        public VirtualKeyParameterCollection VirtualKeyParameterCollection
        {
            get
            {
                VirtualKeyParameterCollection vkpc = VirtualKeyParameterCollection.Default;
                vkpc.ItemCount = 0;
                int vkpcIndex = 0;
                foreach (ToolbarModel tool in this.toolbarSettingControl.GetValue())
                {
                    // Null or invalid toolbars add nothing, so IsEnable below is always 1 and
                    // ItemCount ends equal to the number of groups written.
                    if (tool == null || !tool.isValid)
                    {
                        continue;
                    }
                    int remainder = tool.keyCount % ParameterModelDefinition.VirtualKeyCount;
                    // Ceiling division: an extra group is added only when keys are left over.
                    int group = tool.keyCount / ParameterModelDefinition.VirtualKeyCount + (remainder == 0 ? 0 : 1);
                    VirtualKeyParameter[] vkps = new VirtualKeyParameter[group];
                    for (int i = 0; i < group; i++)
                    {
                        vkps[i] = VirtualKeyParameter.Default;
                        vkps[i].IsEnable = (byte)(tool.isValid ? 1 : 0);
                        vkps[i].Size.Width = tool.sizeWidth;
                        vkps[i].Size.Height = tool.sizeHeight;
                        vkps[i].OffsetX = tool.offsetX;
                        vkps[i].OffsetY = tool.offsetY;
                        switch (tool.pos)
                        {
                            case ToolbarPosition.Left:
                                // Each later group on a side toolbar is shifted by a full group of
                                // key pitches, that is VirtualKeyCount times the offset, times i.
                                vkps[i].Position.X = tool.margin.Left + tool.offsetX * ParameterModelDefinition.VirtualKeyCount * i;
                                vkps[i].Position.Y = tool.margin.Top + tool.offsetY * ParameterModelDefinition.VirtualKeyCount * i;
                                break;
                            case ToolbarPosition.Right:
                                // Right-side groups all share one X, pinned to the open-area width
                                // minus the right margin and the key width.
                                vkps[i].Position.X = (Single)this.OAWidthEasyEditNumericUpDown.Value - tool.margin.Right - tool.sizeWidth;
                                vkps[i].Position.Y = tool.margin.Top + tool.offsetY * ParameterModelDefinition.VirtualKeyCount * i;
                                break;
                            case ToolbarPosition.Bottom:
                                // Centres the whole key row, not just this group. For example,
                                // with open width 1000, 5 keys, offset 60 and key width 50, the
                                // row spans 60*4+50 = 290, so startX = 355.
                                Single startX = ((Single)this.OAWidthEasyEditNumericUpDown.Value - (tool.offsetX * (tool.keyCount - 1) + tool.sizeWidth)) / 2.0f;
                                vkps[i].Position.X = startX + tool.offsetX * ParameterModelDefinition.VirtualKeyCount * i;
                                vkps[i].Position.Y = (Single)this.OAHeightEasyEditNumericUpDown.Value - tool.margin.Bottom - tool.sizeHeight;
                                break;
                        }
						// Only the last group takes the remainder, and a zero remainder means the
						// last group is full.
						vkps[i].KeyCount = (group - i) == 1 ? (byte)(remainder == 0 ? ParameterModelDefinition.VirtualKeyCount : remainder) : (byte)ParameterModelDefinition.VirtualKeyCount;
                        Int32 index = 0;
                        for (index = 0; index < vkps[i].KeyCount; index++)
                        {
                            // Key values continue across groups, so group i starts at
                            // firestKeyValue plus i times the group size. VALID_MASK then sets the
                            // top bit of every used key.
                            vkps[i].Keys[index] = (byte)(tool.firestKeyValue + index + ParameterModelDefinition.VirtualKeyCount * i);
                            vkps[i].Keys[index] |= VALID_MASK;
                        }
                        // Unused slots in a partial group are zeroed, so they carry no mask bit.
                        for (index = vkps[i].KeyCount; index < ParameterModelDefinition.VirtualKeyCount; index++)
                        {
                            vkps[i].Keys[index] = 0;
                        }
                        vkpc.Items[vkpcIndex] = vkps[i];
                        if (vkpc.Items[vkpcIndex].IsEnable != 0) vkpc.ItemCount++;
                        vkpcIndex++;
                        // Stops when the collection's fixed item array is full. The outer break
                        // below ends the toolbar loop as well, so further groups are dropped.
                        if (vkpcIndex >= vkpc.Items.Length) break;
                    }
                    if (vkpcIndex >= vkpc.Items.Length) break;
                }

				return vkpc;
            }
        }

        /// <summary>
        /// Rebuilds the screen parameters from the controls on each read. The valid area is the
        /// open area with its origin at zero. The active area and camera attributes are derived
        /// from it.
        /// </summary>
        public ScreenParameter ScreenParam
        {
            get
            {
                ScreenParameter sp = ScreenParameter.Default;
                sp.CameraCount = (byte)this.productParam.CameraCount;
                sp.Fps = (byte)this.productParam.Fps;
                sp.ValidArea.MinX = 0f;
                sp.ValidArea.MaxX = (Single)this.OAWidthEasyEditNumericUpDown.Value;
                sp.ValidArea.MinY = 0f;
                sp.ValidArea.MaxY = (Single)this.OAHeightEasyEditNumericUpDown.Value;
                SetActiveArea(ref sp);
                // The array is a reference type, so the camera writes land directly in sp.
                SetCameraAttribute(sp.CameraAttribute);
                if (productParam.CameraCount != CameraCountDefinition.CameraCount2)
                {
                    return sp;
                }
                // Only two-camera products get this step. It compares the space below the active
                // area with the width between the two cameras.
                Double ratio = (sp.ValidArea.MaxY - sp.ActiveArea.MaxY) / (sp.ValidArea.MaxX - productParam.CameraOffsetX * 2);
                // If the space is too small, MaxY is raised so the ratio equals ADJUST_STANDARD
                // exactly. For example, open width 1000 with camera offset 20 gives 960 between
                // the cameras and 13.44 of required space. With active MaxY 600 and valid MaxY
                // 605, the ratio 5/960 is below the limit, so MaxY becomes 613.44.
                if (ratio < ADJUST_STANDARD)
                {
                    Single delta = (sp.ValidArea.MaxX - productParam.CameraOffsetX * 2) * ADJUST_STANDARD;
                    sp.ValidArea.MaxY = delta + sp.ActiveArea.MaxY;
                }
                return sp;
            }
        }

        /// <summary>
        /// Returns null for any camera count other than two or four.
        /// </summary>
        public CcbStatus CcbStatus
        {
            get
            {
                int i = this.productParam.CameraCount;
                if (i == CameraCountDefinition.CameraCount2 || i == CameraCountDefinition.CameraCount4)
                {
                    CcbStatus cs = CcbStatus.Default;
                    cs.LedPwm = new LedPwm { Frequence = this.productParam.Frequence, Period = this.productParam.Period };
                    // The pulse is taken from the model only when the active-area diagonal fits
                    // within LedPwmSize; otherwise it is forced to 0.
                    if (ValidateLedPwm())
                    {
                        cs.LedPwm.Pulse = this.productParam.LedPwmValue;
                    }
                    else
                    {
                        cs.LedPwm.Pulse = 0;
                    }
                    return cs;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Writes a suggested model name into the text box, using the active-area diagonal rounded
        /// to whole inches. It does nothing when the box is null.
        /// </summary>
        public void GetAutoModel(TextBoxBase textBox)
        {
            if (textBox == null)
            {
                return;
            }
            Single width = (Single)this.AAWidthEasyEditNumericUpDown.Value;
            Single height = (Single)this.AAHeightEasyEditNumericUpDown.Value;
            int inches = 0;
            if (width > 0 && height > 0)
            {
                // The millimetre diagonal is divided by 25.4 and rounded by adding 0.5 before
                // truncation. For example, 885.6 by 498.2 gives about 1016.1 mm, which is 40.004
                // and becomes 40. It stays 0 if either side is not positive.
                inches = (int)(Math.Sqrt(width * width + height * height) / 25.4 + 0.5);
            }
            // d2 pads to two digits, so 7 becomes "07". Values of 100 or more are written as "00"
            // to keep the width fixed.
            textBox.Text = String.Format("{0}{1:d2}D00U-{2}-**", this.productParam.ModelTypeName, inches < 100 ? inches : 0, this.ProductType);
            textBox.Select();
            // Selects the trailing "**" so the user can type over it straight away.
            textBox.Select(textBox.Text.Length - 2, 2);
        }

        /// <summary>
        /// Centres the active area horizontally inside the open area and places its top at the top
        /// margin. For example, open width 1000 and active width 900 give MinX 50 and MaxX 950.
        /// </summary>
        private void SetActiveArea(ref ScreenParameter sp)
        {
            sp.ActiveArea.MinX = (Single)(this.OAWidthEasyEditNumericUpDown.Value - this.AAWidthEasyEditNumericUpDown.Value) / 2.0f;
            sp.ActiveArea.MaxX = sp.ActiveArea.MinX + (Single)this.AAWidthEasyEditNumericUpDown.Value;
            sp.ActiveArea.MinY = (Single)this.marginTopEasyEditNumericUpDown.Value;
            sp.ActiveArea.MaxY = sp.ActiveArea.MinY + (Single)this.AAHeightEasyEditNumericUpDown.Value;
        }

        /// <summary>
        /// Maps the checked radio button back to the enum by comparing its Name with each enum
        /// name. This relies on InitCcbDockRadioButton naming the buttons with position.ToString().
        /// It returns Invalid when no button is checked or no name matches.
        /// </summary>
        private CcbPosition GetCcbPosition()
        {
            CcbPosition position = CcbPosition.Invalid;
            foreach (Control control in ccbDockFlowLayoutPanel.Controls)
            {
                RadioButton radioButton = control as RadioButton;
                if (radioButton != null && radioButton.Checked)
                {
                    string name = radioButton.Name;
                    foreach (CcbPosition ccb in Enum.GetValues(typeof(CcbPosition)))
                    {
                        if (String.Compare(name, ccb.ToString()) == 0)
                        {
                            position = ccb;
                            return position;
                        }
                    }
                }
            }
            return position;
        }

        /// <summary>
        /// Places two cameras at the top corners. Entry 0 is always the camera at the checked
        /// corner, so the TopLeft and TopRight cases fill the same data in swapped order. The left
        /// camera sweeps from the angle toward the reflector line on the far side up to a right
        /// angle, and the right camera covers the mirror range up to pi minus that angle. Slots 2
        /// and 3 are reset. The bottom and invalid cases write nothing, so the array keeps its
        /// earlier contents.
        /// </summary>
        private void SetCamera2Attribute(CameraAttribute[] cameraAttribute)
        {
            Single oawidth = (Single)this.OAWidthEasyEditNumericUpDown.Value;
            switch (GetCcbPosition())
            {
                case CcbPosition.TopLeft:
                    cameraAttribute[0].Position.X = productParam.CameraOffsetX;
                    cameraAttribute[0].Position.Y = productParam.CameraOffsetY;
                    cameraAttribute[0].IsPositive = 1;
                    cameraAttribute[0].LowRadian = (Single)Math.Atan((productParam.ReflectorOffset - productParam.CameraOffsetY) / (oawidth - productParam.CameraOffsetX));
                    cameraAttribute[0].HighRadian = (Single)(Math.PI * 0.5);
                    cameraAttribute[0].RadianOffsetExpressedInRound = 0.125f;// 45
                    cameraAttribute[1].Position.X = oawidth - productParam.CameraOffsetX;
                    cameraAttribute[1].Position.Y = productParam.CameraOffsetY;
                    cameraAttribute[1].IsPositive = 1;
                    cameraAttribute[1].LowRadian = (Single)(Math.PI * 0.5);
                    cameraAttribute[1].HighRadian = (Single)(Math.PI - Math.Atan((productParam.ReflectorOffset - productParam.CameraOffsetY) / (oawidth - productParam.CameraOffsetX)));
                    cameraAttribute[1].RadianOffsetExpressedInRound = 0.375f;// 135
                    cameraAttribute[2] = CameraAttribute.Default;
                    cameraAttribute[3] = CameraAttribute.Default;
                    break;
                case CcbPosition.TopRight:
                    cameraAttribute[0].Position.X = oawidth - productParam.CameraOffsetX;
                    cameraAttribute[0].Position.Y = productParam.CameraOffsetY;
                    cameraAttribute[0].IsPositive = 1;
                    cameraAttribute[0].LowRadian = (Single)(Math.PI * 0.5);
                    cameraAttribute[0].HighRadian = (Single)(Math.PI - Math.Atan((productParam.ReflectorOffset - productParam.CameraOffsetY) / (oawidth - productParam.CameraOffsetX)));
                    cameraAttribute[0].RadianOffsetExpressedInRound = 0.375f;// 135
                    cameraAttribute[1].Position.X = productParam.CameraOffsetX;
                    cameraAttribute[1].Position.Y = productParam.CameraOffsetY;
                    cameraAttribute[1].IsPositive = 1;
                    cameraAttribute[1].LowRadian = (Single)(Math.Atan((productParam.ReflectorOffset - productParam.CameraOffsetY) / (oawidth - productParam.CameraOffsetX)));
                    cameraAttribute[1].HighRadian = (Single)(Math.PI * 0.5);
                    cameraAttribute[1].RadianOffsetExpressedInRound = 0.125f;// 45
                    cameraAttribute[2] = CameraAttribute.Default;
                    cameraAttribute[3] = CameraAttribute.Default;
                    break;
                case CcbPosition.BottomLeft:
                    break;
                case CcbPosition.BottomRight:
                    break;
                case CcbPosition.Invalid:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets entry 0 from the checked corner, then rotates every other default position in the
        /// model by the same number of enum steps, wrapping around. If the choice is two steps past
        /// the model's first default, each later entry also moves two steps. For Invalid, entry 0
        /// keeps the enum's zero value.
        /// </summary>
        private void GetFcbPosition(CcbPosition ccbPosition, out FcbPosition[] fcbPosition)
        {
            fcbPosition = new FcbPosition[ParameterModelDefinition.FcbPositionCount];
            FcbPosition defaultFcbPosition = productParam.FcbPosition[0];
            switch (ccbPosition)
            {
                case CcbPosition.TopLeft:
                    fcbPosition[0] = FcbPosition.TopLeft;
                    break;
                case CcbPosition.TopRight:
                    fcbPosition[0] = FcbPosition.TopRight;
                    break;
                case CcbPosition.BottomLeft:
                    fcbPosition[0] = FcbPosition.BottomLeft;
                    break;
                case CcbPosition.BottomRight:
                    fcbPosition[0] = FcbPosition.BottomRight;
                    break;
                case CcbPosition.Invalid:
                    break;
                default:
                    break;
            }
            int difInIndex = (int)fcbPosition[0] - (int)defaultFcbPosition;
            for (int i = 1; i < productParam.FcbPosition.Length; ++i)
            {
                // Adding FcbPositionCount before the modulo keeps the operand non-negative,
                // because C# % returns a negative result for a negative left operand.
                fcbPosition[i] = (FcbPosition)(((int)productParam.FcbPosition[i] + difInIndex + ParameterModelDefinition.FcbPositionCount) % ParameterModelDefinition.FcbPositionCount);
            }
        }

        /// <summary>
        /// Computes each camera's corner position and angular range from the rotated positions.
        /// Each position index turns the offset by a quarter round, plus an eighth.
        /// </summary>
        private void SetCamera4Attribute(CameraAttribute[] cameraAttribute)
        {
            Single oawidth = (Single)this.OAWidthEasyEditNumericUpDown.Value;
            Single oaheight = (Single)this.OAHeightEasyEditNumericUpDown.Value;
            CcbPosition ccbPosition = GetCcbPosition();
            FcbPosition[] fcbPosition;
            GetFcbPosition(ccbPosition, out fcbPosition);
            Double reflectorOffset = productParam.ReflectorOffset;
            // The loop indexes fcbPosition, which has 4 entries, and cameraAttribute, so
            // CameraCount must not exceed either length.
            for (int i = 0; i < this.productParam.CameraCount; i++)
            {
                cameraAttribute[i].RadianOffsetExpressedInRound = (Single)fcbPosition[i] * 0.25f + 0.125f;
                cameraAttribute[i].IsPositive = 1;
                Double deltaX, tan1, tan2;
                switch (fcbPosition[i])
                {
                    case FcbPosition.TopLeft:
                        cameraAttribute[i].Position.X = productParam.CameraOffsetX;
                        cameraAttribute[i].Position.Y = productParam.CameraOffsetY;
                        deltaX = oawidth - cameraAttribute[i].Position.X;
                        // Each case measures two Atan2 angles from the camera toward points on the
                        // reflector line along the adjacent edges. These bound the sector the
                        // camera covers.
                        tan1 = Math.Atan2(reflectorOffset - cameraAttribute[i].Position.Y, deltaX);
                        deltaX = reflectorOffset - cameraAttribute[i].Position.X;
                        tan2 = Math.Atan2(oaheight - cameraAttribute[i].Position.Y, deltaX);
                        break;
                    case FcbPosition.TopRight:
                        cameraAttribute[i].Position.X = oawidth - productParam.CameraOffsetX;
                        cameraAttribute[i].Position.Y = productParam.CameraOffsetY;
                        deltaX = oawidth - reflectorOffset - cameraAttribute[i].Position.X;
                        tan1 = Math.Atan2(oaheight - cameraAttribute[i].Position.Y, deltaX);
                        deltaX = 0.0 - cameraAttribute[i].Position.X;
                        tan2 = Math.Atan2(reflectorOffset - cameraAttribute[i].Position.Y, deltaX);
                        break;
                    case FcbPosition.BottomLeft:
                        cameraAttribute[i].Position.X = productParam.CameraOffsetX;
                        cameraAttribute[i].Position.Y = oaheight - productParam.CameraOffsetY;
                        deltaX = reflectorOffset - cameraAttribute[i].Position.X;
                        tan1 = Math.Atan2(0.0 - cameraAttribute[i].Position.Y, deltaX);
                        deltaX = (Double)oawidth - cameraAttribute[i].Position.X;
                        tan2 = Math.Atan2(oaheight - reflectorOffset - cameraAttribute[i].Position.Y, deltaX);
                        break;
                    case FcbPosition.BottomRight:
                        cameraAttribute[i].Position.X = oawidth - productParam.CameraOffsetX;
                        cameraAttribute[i].Position.Y = oaheight - productParam.CameraOffsetY;
                        deltaX = 0.0 - cameraAttribute[i].Position.X;
                        tan1 = Math.Atan2(oaheight - reflectorOffset - cameraAttribute[i].Position.Y, deltaX);
                        deltaX = oawidth - reflectorOffset - cameraAttribute[i].Position.X;
                        tan2 = Math.Atan2(0.0 - cameraAttribute[i].Position.Y, deltaX);
                        break;
                    // An unknown position gets the full circle, from 0 to 2 pi.
                    case FcbPosition.Invalid:
                        tan1 = 0.0;
                        tan2 = Math.PI * 2;
                        break;
                    default:
                        tan1 = 0.0;
                        tan2 = Math.PI * 2;
                        break;
                }
                // Atan2 returns values in (-pi, pi], so negative results are shifted by a full
                // turn to keep both bounds within [0, 2 pi).
                if (tan1 < 0)
                {
                    tan1 += Math.PI * 2;
                }
                if (tan2 < 0)
                {
                    tan2 += Math.PI * 2;
                }
                cameraAttribute[i].LowRadian = (Single)tan1;
                cameraAttribute[i].HighRadian = (Single)tan2;
            }
        }

        /// <summary>
        /// Camera counts other than two or four leave the array untouched.
        /// </summary>
        private void SetCameraAttribute(CameraAttribute[] cameraAttribute)
        {
            switch (this.productParam.CameraCount)
            {
                case CameraCountDefinition.CameraCount2:
                    SetCamera2Attribute(cameraAttribute);
                    break;
                case CameraCountDefinition.CameraCount4:
                    SetCamera4Attribute(cameraAttribute);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds ScreenParam on each of its four reads, camera attributes included, then
        /// compares the active-area diagonal in inches with the model's LedPwmSize limit. A
        /// diagonal equal to the limit passes.
        /// </summary>
        private bool ValidateLedPwm()
        {
            Single width = ScreenParam.ActiveArea.MaxX - ScreenParam.ActiveArea.MinX;
            Single height = ScreenParam.ActiveArea.MaxY - ScreenParam.ActiveArea.MinY;
            Double size = Math.Sqrt(width * width + height * height) / 25.4;
            if (size > this.productParam.LedPwmSize)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the localized label from the string provider. Any value other than the four
        /// corners shows the Invalid text.
        /// </summary>
        private string GetCcbPositionName(CcbPosition position)
        {
            string ret = string.Empty;
            switch (position)
            {
                case CcbPosition.BottomLeft:
                    ret = modelParametersStringProvider.BottomLeft;
                    break;
                case CcbPosition.BottomRight:
                    ret = modelParametersStringProvider.BottomRight;
                    break;
                case CcbPosition.TopLeft:
                    ret = modelParametersStringProvider.TopLeft;
                    break;
                case CcbPosition.TopRight:
                    ret = modelParametersStringProvider.TopRight;
                    break;
                default:
                    ret = modelParametersStringProvider.Invalid;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Adds one radio button per corner listed in the model, with the enum name as the button
        /// Name that GetCcbPosition matches against. Buttons in the same panel exclude each other.
        /// TopLeft is preselected when it is listed; if it is not, none is checked and
        /// GetCcbPosition returns Invalid.
        /// </summary>
        private void InitCcbDockRadioButton()
        {
            foreach (CcbPosition position in this.productParam.CcbPosition)
            {
                RadioButton radioButton = new RadioButton { Name = position.ToString(), Text = GetCcbPositionName(position), AutoSize = true };
                ccbDockFlowLayoutPanel.Controls.Add(radioButton);
                if (String.Compare(position.ToString(), CcbPosition.TopLeft.ToString()) == 0)
                {
                    radioButton.Checked = true;
                }
            }
        }

        #region override
        /// <summary>
        /// Releases the designer's component container, which holds the string provider, before the
        /// base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates and lays out the child controls, sets the numeric ranges and hooks the width,
        /// reflector and checkbox handlers. Every other member depends on the controls made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelParametersControls));
			this.OAWidthLabel = new System.Windows.Forms.Label();
			this.OAWidthEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.OAHeightLabel = new System.Windows.Forms.Label();
			this.OAHeightEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.AAHeightEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.AAWidthLabel = new System.Windows.Forms.Label();
			this.AAHeightLabel = new System.Windows.Forms.Label();
			this.AAWidthEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.marginTopEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.marginTopLabel = new System.Windows.Forms.Label();
			this.MPFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.ProductAreaGroupBox = new System.Windows.Forms.GroupBox();
			this.ProductAreaFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.CcbDockPanel = new System.Windows.Forms.Panel();
			this.ccbDockFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.CcbDockLabel = new System.Windows.Forms.Label();
			this.OpenAreaPanel = new System.Windows.Forms.Panel();
			this.OpenAreaLabel = new System.Windows.Forms.Label();
			this.ActiveAreaPanel = new System.Windows.Forms.Panel();
			this.ActiveAreaLabel = new System.Windows.Forms.Label();
			this.reflectorOffsetPanel = new System.Windows.Forms.Panel();
			this.reflectorOffsetEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
			this.reflectorOffsetCheckBox = new System.Windows.Forms.CheckBox();
			this.VKGroupsGroupBox = new System.Windows.Forms.GroupBox();
			this.toolbarSettingControl = new Gardenor.ProductModelGeneratorSimplified.ToolbarSettingControl();
			this.modelParametersStringProvider = new Gardenor.Client.Assembler.StringProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.OAWidthEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OAHeightEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AAHeightEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AAWidthEasyEditNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTopEasyEditNumericUpDown)).BeginInit();
			this.MPFlowLayoutPanel.SuspendLayout();
			this.ProductAreaGroupBox.SuspendLayout();
			this.ProductAreaFlowLayoutPanel.SuspendLayout();
			this.CcbDockPanel.SuspendLayout();
			this.OpenAreaPanel.SuspendLayout();
			this.ActiveAreaPanel.SuspendLayout();
			this.reflectorOffsetPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reflectorOffsetEasyEditNumericUpDown)).BeginInit();
			this.VKGroupsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// OAWidthLabel
			// 
			resources.ApplyResources(this.OAWidthLabel, "OAWidthLabel");
			this.OAWidthLabel.Name = "OAWidthLabel";
			// 
			// OAWidthEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.OAWidthEasyEditNumericUpDown, "OAWidthEasyEditNumericUpDown");
			this.OAWidthEasyEditNumericUpDown.DecimalPlaces = 1;
			this.OAWidthEasyEditNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.OAWidthEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.OAWidthEasyEditNumericUpDown.Name = "OAWidthEasyEditNumericUpDown";
			this.OAWidthEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.OAWidthEasyEditNumericUpDown_ValueChanged);
			// 
			// OAHeightLabel
			// 
			resources.ApplyResources(this.OAHeightLabel, "OAHeightLabel");
			this.OAHeightLabel.Name = "OAHeightLabel";
			// 
			// OAHeightEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.OAHeightEasyEditNumericUpDown, "OAHeightEasyEditNumericUpDown");
			this.OAHeightEasyEditNumericUpDown.DecimalPlaces = 1;
			this.OAHeightEasyEditNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.OAHeightEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.OAHeightEasyEditNumericUpDown.Name = "OAHeightEasyEditNumericUpDown";
			// 
			// AAHeightEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.AAHeightEasyEditNumericUpDown, "AAHeightEasyEditNumericUpDown");
			this.AAHeightEasyEditNumericUpDown.DecimalPlaces = 1;
			this.AAHeightEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.AAHeightEasyEditNumericUpDown.Name = "AAHeightEasyEditNumericUpDown";
			// 
			// AAWidthLabel
			// 
			resources.ApplyResources(this.AAWidthLabel, "AAWidthLabel");
			this.AAWidthLabel.Name = "AAWidthLabel";
			// 
			// AAHeightLabel
			// 
			resources.ApplyResources(this.AAHeightLabel, "AAHeightLabel");
			this.AAHeightLabel.Name = "AAHeightLabel";
			// 
			// AAWidthEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.AAWidthEasyEditNumericUpDown, "AAWidthEasyEditNumericUpDown");
			this.AAWidthEasyEditNumericUpDown.DecimalPlaces = 1;
			this.AAWidthEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.AAWidthEasyEditNumericUpDown.Name = "AAWidthEasyEditNumericUpDown";
			// 
			// marginTopEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.marginTopEasyEditNumericUpDown, "marginTopEasyEditNumericUpDown");
			this.marginTopEasyEditNumericUpDown.DecimalPlaces = 1;
			this.marginTopEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
			this.marginTopEasyEditNumericUpDown.Name = "marginTopEasyEditNumericUpDown";
			// 
			// marginTopLabel
			// 
			resources.ApplyResources(this.marginTopLabel, "marginTopLabel");
			this.marginTopLabel.Name = "marginTopLabel";
			// 
			// MPFlowLayoutPanel
			// 
			resources.ApplyResources(this.MPFlowLayoutPanel, "MPFlowLayoutPanel");
			this.MPFlowLayoutPanel.Controls.Add(this.ProductAreaGroupBox);
			this.MPFlowLayoutPanel.Controls.Add(this.VKGroupsGroupBox);
			this.MPFlowLayoutPanel.Name = "MPFlowLayoutPanel";
			// 
			// ProductAreaGroupBox
			// 
			resources.ApplyResources(this.ProductAreaGroupBox, "ProductAreaGroupBox");
			this.ProductAreaGroupBox.Controls.Add(this.ProductAreaFlowLayoutPanel);
			this.ProductAreaGroupBox.Name = "ProductAreaGroupBox";
			this.ProductAreaGroupBox.TabStop = false;
			// 
			// ProductAreaFlowLayoutPanel
			// 
			resources.ApplyResources(this.ProductAreaFlowLayoutPanel, "ProductAreaFlowLayoutPanel");
			this.ProductAreaFlowLayoutPanel.Controls.Add(this.CcbDockPanel);
			this.ProductAreaFlowLayoutPanel.Controls.Add(this.OpenAreaPanel);
			this.ProductAreaFlowLayoutPanel.Controls.Add(this.ActiveAreaPanel);
			this.ProductAreaFlowLayoutPanel.Controls.Add(this.reflectorOffsetPanel);
			this.ProductAreaFlowLayoutPanel.Name = "ProductAreaFlowLayoutPanel";
			// 
			// CcbDockPanel
			// 
			resources.ApplyResources(this.CcbDockPanel, "CcbDockPanel");
			this.CcbDockPanel.Controls.Add(this.ccbDockFlowLayoutPanel);
			this.CcbDockPanel.Controls.Add(this.CcbDockLabel);
			this.CcbDockPanel.Name = "CcbDockPanel";
			// 
			// ccbDockFlowLayoutPanel
			// 
			resources.ApplyResources(this.ccbDockFlowLayoutPanel, "ccbDockFlowLayoutPanel");
			this.ccbDockFlowLayoutPanel.Name = "ccbDockFlowLayoutPanel";
			// 
			// CcbDockLabel
			// 
			resources.ApplyResources(this.CcbDockLabel, "CcbDockLabel");
			this.CcbDockLabel.Name = "CcbDockLabel";
			// 
			// OpenAreaPanel
			// 
			resources.ApplyResources(this.OpenAreaPanel, "OpenAreaPanel");
			this.OpenAreaPanel.Controls.Add(this.OpenAreaLabel);
			this.OpenAreaPanel.Controls.Add(this.OAHeightEasyEditNumericUpDown);
			this.OpenAreaPanel.Controls.Add(this.OAHeightLabel);
			this.OpenAreaPanel.Controls.Add(this.OAWidthEasyEditNumericUpDown);
			this.OpenAreaPanel.Controls.Add(this.OAWidthLabel);
			this.OpenAreaPanel.Name = "OpenAreaPanel";
			// 
			// OpenAreaLabel
			// 
			resources.ApplyResources(this.OpenAreaLabel, "OpenAreaLabel");
			this.OpenAreaLabel.Name = "OpenAreaLabel";
			// 
			// ActiveAreaPanel
			// 
			resources.ApplyResources(this.ActiveAreaPanel, "ActiveAreaPanel");
			this.ActiveAreaPanel.Controls.Add(this.AAHeightEasyEditNumericUpDown);
			this.ActiveAreaPanel.Controls.Add(this.AAWidthLabel);
			this.ActiveAreaPanel.Controls.Add(this.ActiveAreaLabel);
			this.ActiveAreaPanel.Controls.Add(this.AAHeightLabel);
			this.ActiveAreaPanel.Controls.Add(this.marginTopLabel);
			this.ActiveAreaPanel.Controls.Add(this.AAWidthEasyEditNumericUpDown);
			this.ActiveAreaPanel.Controls.Add(this.marginTopEasyEditNumericUpDown);
			this.ActiveAreaPanel.Name = "ActiveAreaPanel";
			// 
			// ActiveAreaLabel
			// 
			resources.ApplyResources(this.ActiveAreaLabel, "ActiveAreaLabel");
			this.ActiveAreaLabel.Name = "ActiveAreaLabel";
			// 
			// reflectorOffsetPanel
			// 
			resources.ApplyResources(this.reflectorOffsetPanel, "reflectorOffsetPanel");
			this.reflectorOffsetPanel.Controls.Add(this.reflectorOffsetEasyEditNumericUpDown);
			this.reflectorOffsetPanel.Controls.Add(this.reflectorOffsetCheckBox);
			this.reflectorOffsetPanel.Name = "reflectorOffsetPanel";
			// 
			// reflectorOffsetEasyEditNumericUpDown
			// 
			resources.ApplyResources(this.reflectorOffsetEasyEditNumericUpDown, "reflectorOffsetEasyEditNumericUpDown");
			this.reflectorOffsetEasyEditNumericUpDown.DecimalPlaces = 1;
			this.reflectorOffsetEasyEditNumericUpDown.Name = "reflectorOffsetEasyEditNumericUpDown";
			this.reflectorOffsetEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.reflectorOffsetEasyEditNumericUpDown_ValueChanged);
			// 
			// reflectorOffsetCheckBox
			// 
			resources.ApplyResources(this.reflectorOffsetCheckBox, "reflectorOffsetCheckBox");
			this.reflectorOffsetCheckBox.Name = "reflectorOffsetCheckBox";
			this.reflectorOffsetCheckBox.UseVisualStyleBackColor = true;
			this.reflectorOffsetCheckBox.CheckedChanged += new System.EventHandler(this.reflectorOffsetCheckBox_CheckedChanged);
			// 
			// VKGroupsGroupBox
			// 
			resources.ApplyResources(this.VKGroupsGroupBox, "VKGroupsGroupBox");
			this.VKGroupsGroupBox.Controls.Add(this.toolbarSettingControl);
			this.VKGroupsGroupBox.Name = "VKGroupsGroupBox";
			this.VKGroupsGroupBox.TabStop = false;
			// 
			// toolbarSettingControl
			// 
			resources.ApplyResources(this.toolbarSettingControl, "toolbarSettingControl");
			this.toolbarSettingControl.Name = "toolbarSettingControl";
			// 
			// modelParametersStringProvider
			// 
			resources.ApplyResources(this.modelParametersStringProvider, "modelParametersStringProvider");
			// 
			// ModelParametersControls
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MPFlowLayoutPanel);
			this.Name = "ModelParametersControls";
			((System.ComponentModel.ISupportInitialize)(this.OAWidthEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OAHeightEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AAHeightEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AAWidthEasyEditNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marginTopEasyEditNumericUpDown)).EndInit();
			this.MPFlowLayoutPanel.ResumeLayout(false);
			this.ProductAreaGroupBox.ResumeLayout(false);
			this.ProductAreaFlowLayoutPanel.ResumeLayout(false);
			this.CcbDockPanel.ResumeLayout(false);
			this.CcbDockPanel.PerformLayout();
			this.OpenAreaPanel.ResumeLayout(false);
			this.OpenAreaPanel.PerformLayout();
			this.ActiveAreaPanel.ResumeLayout(false);
			this.ActiveAreaPanel.PerformLayout();
			this.reflectorOffsetPanel.ResumeLayout(false);
			this.reflectorOffsetPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reflectorOffsetEasyEditNumericUpDown)).EndInit();
			this.VKGroupsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        /// <summary>
        /// Keeps the toolbar editor's horizontal open-area value in step with the width box.
        /// </summary>
        private void OAWidthEasyEditNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.toolbarSettingControl.SetVirtualKeyGroupOpenAreaPaddingX(OAWidthEasyEditNumericUpDown.Value);
        }

        /// <summary>
        /// Writes edits into the shared model, so the camera angle calculations in ScreenParam use
        /// the edited offset.
        /// </summary>
        private void reflectorOffsetEasyEditNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            productParam.ReflectorOffset = (Single)this.reflectorOffsetEasyEditNumericUpDown.Value;
        }

        /// <summary>
        /// Every toggle first restores the captured default, and only a checked box allows editing.
        /// Unchecking therefore also restores productParam.ReflectorOffset, through the
        /// ValueChanged handler.
        /// </summary>
        private void reflectorOffsetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.reflectorOffsetEasyEditNumericUpDown.Value = (decimal)(defaultReflectorOffset);
            if (this.reflectorOffsetCheckBox.Checked)
            {
                this.reflectorOffsetEasyEditNumericUpDown.Enabled = true;
            }
            else
            {
                this.reflectorOffsetEasyEditNumericUpDown.Enabled = false;
            }
        }

        private System.ComponentModel.IContainer components;

        private Label OAWidthLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown OAWidthEasyEditNumericUpDown;
        private Label OAHeightLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown OAHeightEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown AAHeightEasyEditNumericUpDown;
        private Label AAWidthLabel;
        private Label AAHeightLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown AAWidthEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown marginTopEasyEditNumericUpDown;
        private Label marginTopLabel;
        private FlowLayoutPanel MPFlowLayoutPanel;
        private Panel OpenAreaPanel;
        private Label OpenAreaLabel;
        private Panel ActiveAreaPanel;
        private Label ActiveAreaLabel;
        private Panel CcbDockPanel;
        private FlowLayoutPanel ccbDockFlowLayoutPanel;
        private Label CcbDockLabel;
        private GroupBox VKGroupsGroupBox;
        private Gardenor.ProductModelGeneratorSimplified.ToolbarSettingControl toolbarSettingControl;
        private GroupBox ProductAreaGroupBox;
        private FlowLayoutPanel ProductAreaFlowLayoutPanel;
        private Gardenor.Client.Assembler.StringProvider modelParametersStringProvider;
        private Panel reflectorOffsetPanel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown reflectorOffsetEasyEditNumericUpDown;
        private CheckBox reflectorOffsetCheckBox;

        /// <summary>
        /// The model that every getter reads. The reflector handler changes it, so it is not
        /// read-only input.
        /// </summary>
        private ProductParameterModel productParam;
        /// <summary>
        /// OR'd into each used key byte of a virtual-key group.
        /// </summary>
        private const byte VALID_MASK = 0x80;
        /// <summary>
        /// The minimum ratio of space below the active area to the span between the cameras,
        /// enforced for two-camera products in ScreenParam.
        /// </summary>
        private const Single ADJUST_STANDARD = 0.014f;
        /// <summary>
        /// The model's reflector offset at construction, used to reset the box whenever the
        /// checkbox toggles.
        /// </summary>
        private Single defaultReflectorOffset;

    }
}
