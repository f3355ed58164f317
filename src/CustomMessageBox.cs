/*
 * Shows a modal, always-on-top message window whose size follows its text. A label and a button
 * are stacked in an auto-sizing flow panel, and the form's client area is set to that panel's
 * size. Show builds the form, runs it with ShowDialog and disposes it when the dialog returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    // 自定义消息框类
    public class CustomMessageBox
    {
        // 使用自定义消息框显示消息
        public static DialogResult Show(string text,string caption="",int fontSize = 12)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it after the call returns.
            using (AutoSizeMessageBoxForm messageBoxForm = new  AutoSizeMessageBoxForm(text, caption, fontSize))
            {
                messageBoxForm.TopMost = true;
                return messageBoxForm.ShowDialog();
            }
        }
    }
    public partial class AutoSizeMessageBoxForm : Form
    {
        public AutoSizeMessageBoxForm(string message,string caption,int fontSize)
        {
            InitializeComponent();
            SetMessage(message, caption, fontSize);
        }
        private void SetMessage(string message, string caption, int fontSize)
        {
             
            Text = caption;
            Label messageLabel = new Label ();
            messageLabel.Text = message;
            messageLabel.AutoSize = true;
            // The width is capped at 500, and a height of 0 means no height cap, so long text
            // wraps and the label grows downward. Short text still gets at least 200 by 100.
            messageLabel.MaximumSize = new Size(500, 0);
            messageLabel.MinimumSize = new Size(200, 100);
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            messageLabel.Padding = new Padding(10);
            messageLabel.Margin = new Padding(0, 0, 0, 5);
            messageLabel.Font = new Font("微软雅黑", fontSize);
            messageLabel.BackColor = Color.White;

            //确认按钮
            Button okButton = new Button();
            okButton.Text = "确 认";
            okButton.AutoSize = true;
            okButton.Padding = new Padding(0);
            okButton.Margin = new Padding(8);
            okButton.Size = new Size(120, 40);
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; // 设置按钮的停靠方式为右下角
            okButton.Font = new Font("微软雅黑", fontSize);
            //消息框成员流线型容器
            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
            // TopDown puts the label above the button in the order they are added.
            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.Padding = new Padding(0);
            flowLayoutPanel.Margin = new Padding(0);

            messageLabel.Width = flowLayoutPanel.Width;
            flowLayoutPanel.Controls.Add(messageLabel);
            flowLayoutPanel.Controls.Add(okButton);
            Controls.Add(flowLayoutPanel);
            // The button only closes the form and sets no DialogResult of its own.
            okButton.Click += (sender, e) => 
            {
                Close();
            };
            // The client area is taken from the panel's size after both controls are added. The
            // fixed border then stops the user from resizing it.
            ClientSize = new Size(flowLayoutPanel.Width, flowLayoutPanel.Height);
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }
    }
}
