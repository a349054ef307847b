using System.Drawing;
using System.Windows.Forms;

namespace GPSLog
{
    public partial class FrmCommon : Form
    {
        internal ComboBox cmbPort;
        internal Button btnOpen;
        internal Button btnRead;
        internal Button btnWriteGPRSAuth;
        internal Button btnWritePhotoAuth;
        internal Button btnWriteSMSCallAuth;
        internal Button btnWriteEventCFG;
        internal TextBox txtAuthPhone1;
        internal TextBox txtAuthPhone2;
        internal TextBox txtAuthPhone3;
        internal TextBox txtAuthPhone4;
        internal TextBox txtAuthPhone5;
        internal TextBox txtLog;
        private Panel panTop;

        private void InitializeComponent()
        {
            this.panTop = new Panel();
            this.cmbPort = new ComboBox();
            this.btnOpen = new Button();
            this.btnRead = new Button();
            this.btnWriteGPRSAuth = new Button();
            this.btnWritePhotoAuth = new Button();
            this.btnWriteSMSCallAuth = new Button();
            this.btnWriteEventCFG = new Button();
            this.txtAuthPhone1 = new TextBox();
            this.txtAuthPhone2 = new TextBox();
            this.txtAuthPhone3 = new TextBox();
            this.txtAuthPhone4 = new TextBox();
            this.txtAuthPhone5 = new TextBox();
            this.txtLog = new TextBox();
            this.tabpanAuth = new TableLayoutPanel();
            this.toolTip1 = new ToolTip();
            this.panTop.SuspendLayout();
            this.SuspendLayout();
            //
            // panTop: 串口、按钮和五个授权号码
            //
            this.panTop.Dock = DockStyle.Top;
            this.panTop.Height = 72;
            this.panTop.Controls.Add(new Label { Text = "串口", Left = 8, Top = 12, Width = 36 });
            this.cmbPort.Left = 46;
            this.cmbPort.Top = 8;
            this.cmbPort.Width = 150;
            this.cmbPort.Name = "cmbPort";
            this.btnOpen.Left = 202;
            this.btnOpen.Top = 7;
            this.btnOpen.Width = 80;
            this.btnOpen.Text = "打开串口";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnRead.Left = 300;
            this.btnRead.Top = 7;
            this.btnRead.Width = 80;
            this.btnRead.Text = "读取";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnWriteGPRSAuth.Left = 386;
            this.btnWriteGPRSAuth.Top = 7;
            this.btnWriteGPRSAuth.Width = 150;
            this.btnWriteGPRSAuth.Text = "写GPRS和蜂鸣器授权";
            this.btnWriteGPRSAuth.Click += new System.EventHandler(this.btnWriteGPRSAuth_Click);
            this.btnWritePhotoAuth.Left = 542;
            this.btnWritePhotoAuth.Top = 7;
            this.btnWritePhotoAuth.Width = 100;
            this.btnWritePhotoAuth.Text = "写拍照授权";
            this.btnWritePhotoAuth.Click += new System.EventHandler(this.btnWritePhotoAuth_Click);
            this.btnWriteSMSCallAuth.Left = 648;
            this.btnWriteSMSCallAuth.Top = 7;
            this.btnWriteSMSCallAuth.Width = 130;
            this.btnWriteSMSCallAuth.Text = "写短信和电话授权";
            this.btnWriteSMSCallAuth.Click += new System.EventHandler(this.btnWriteSMSCallAuth_Click);
            this.btnWriteEventCFG.Left = 784;
            this.btnWriteEventCFG.Top = 7;
            this.btnWriteEventCFG.Width = 100;
            this.btnWriteEventCFG.Text = "写事件配置";
            this.btnWriteEventCFG.Visible = false;
            this.btnWriteEventCFG.Click += new System.EventHandler(this.btnWriteEventCFG_Click);
            TextBox[] phones = { this.txtAuthPhone1, this.txtAuthPhone2, this.txtAuthPhone3, this.txtAuthPhone4, this.txtAuthPhone5 };
            for (int i = 0; i < phones.Length; i++)
            {
                this.panTop.Controls.Add(new Label { Text = "号码" + (i + 1), Left = 8 + 176 * i, Top = 44, Width = 40 });
                phones[i].Left = 48 + 176 * i;
                phones[i].Top = 40;
                phones[i].Width = 120;
                phones[i].MaxLength = 16;
                this.panTop.Controls.Add(phones[i]);
            }
            this.panTop.Controls.AddRange(new Control[] { this.cmbPort, this.btnOpen, this.btnRead, this.btnWriteGPRSAuth,
                this.btnWritePhotoAuth, this.btnWriteSMSCallAuth, this.btnWriteEventCFG });
            //
            // txtLog: 每条发送的命令、应答和超时一行
            //
            this.txtLog.Dock = DockStyle.Bottom;
            this.txtLog.Height = 120;
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Vertical;
            //
            // tabpanAuth: 第0行是列名, 事件行由addEventRows加入
            //
            this.tabpanAuth.Dock = DockStyle.Fill;
            this.tabpanAuth.AutoScroll = true;
            this.tabpanAuth.ColumnCount = 10;
            this.tabpanAuth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            for (int i = 1; i <= 5; i++)
                this.tabpanAuth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 134F));
            for (int i = 6; i <= 9; i++)
                this.tabpanAuth.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tabpanAuth.RowCount = 2;
            this.tabpanAuth.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tabpanAuth.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            //
            // FrmCommon
            //
            this.ClientSize = new Size(1280, 720);
            this.Controls.Add(this.tabpanAuth);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.panTop);
            this.Text = "GPSLog 事件授权设置";
            this.panTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
