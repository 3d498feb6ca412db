/*
 * Dialog that edits a pen's user ID. The constructor fills the text box with the current ID, and
 * OK sends the trimmed text, together with the Bluetooth address, to SkizzePenFactory.SetUserID
 * and then closes.
 */
using SkizzePen.Properties;
using SKizzePenSDKInvoke;
using System;
using System.Windows.Forms;

namespace SkizzePen
{
    /// <summary>
    /// 修改用户ID窗口
    /// </summary>
    public class ModifyUserIDForm : Form
    {
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="bluetoothAddress">蓝牙地址</param>
        /// <param name="userId">当前用户ID</param>
        public ModifyUserIDForm(ulong bluetoothAddress, string userId)
        {
            // UserId writes straight into txtUserId, so the controls must be created before it is
            // set.
            InitializeComponent();
            BluetoothAddress = bluetoothAddress;
            UserId = userId;
        }

        /// <summary>
        /// 蓝牙地址
        /// </summary>
        public ulong BluetoothAddress { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get => txtUserId.Text;
            set => txtUserId.Text = value;
        }

        /// <summary>
        /// The new ID goes to the pen; the SDK then raises UserIdChanged.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            SkizzePenFactory.SetUserID(BluetoothAddress, UserId.Trim());
            Close();
        }

        /// <summary>
        /// Enter triggers OK through AcceptButton, and Esc or Cancel closes the dialog with
        /// DialogResult.Cancel. Typing is limited to 16 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lTitle = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.Location = new System.Drawing.Point(20, 20);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(260, 20);
            this.lTitle.Text = Resource.ModifyUserId;
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(20, 45);
            this.txtUserId.MaxLength = 16;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(260, 23);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = Resource.OK;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = Resource.Cancel;
            // 
            // ModifyUserIDForm
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyUserIDForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resource.ModifyUserId;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
