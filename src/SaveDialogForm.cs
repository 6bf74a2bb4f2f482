/*
 * Builds a small window that asks for an output file name, with a public text box, Save and Cancel
 * buttons and a hint line. Save closes the window only when the trimmed name is non-blank. Cancel
 * clears OutputForm.FileIsNotExisting and then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PRINOTRA {
public class SaveDialogForm: Form
{
public TextBox TbFileName;
public SaveDialogForm()
{
ClientSize=new Size(250,170);
StartPosition=FormStartPosition.CenterScreen;
// The icon is read from the application's startup folder each time the form is constructed.
Icon = new Icon(Application.StartupPath+@"\icon1.ico");

Label LblFileName=new Label();
LblFileName.Location=new Point(20,20);
LblFileName.Size=new Size(100,20);
LblFileName.Text="Save File Name";
Controls.Add(LblFileName);


TbFileName=new TextBox();
TbFileName.Location=new Point(130,20);
TbFileName.Size=new Size(300,30);
// Setting Width after Size overrides the 300, so the box is 100 pixels wide and ends at x 230,
// inside the 250-pixel client area.
TbFileName.Width=100;
Controls.Add(TbFileName);


Button SaveBt=new Button();
Button CancelBt=new Button();

AddButton(SaveBt,new Point(50,60),new Size(50,25),"&Save");
AddButton(CancelBt,new Point(110,60),new Size(70,25),"&Cancel");



SaveBt.Click+=new EventHandler(BtSaveFileName_Click);
CancelBt.Click+=new EventHandler(BtCancelFileName_Click);

Label msg=new Label();
msg.Location=new Point(20,120);
msg.Size=new Size(300,20);
msg.ForeColor=Color.DarkRed;
msg.Text = "Pl. enter file name without extension.";
Controls.Add(msg);
}

/// <summary>
/// Gives the button a flat white style and adds it to the form; the caller attaches the Click
/// handler.
/// </summary>
public void AddButton(Button BtName,Point BtPoint,Size BtSize,string BtText){
		BtName.Location=BtPoint;
		BtName.Size=BtSize;
		BtName.Text=BtText;
		BtName.BackColor=Color.White;
		BtName.ForeColor=Color.Black;
		BtName.FlatStyle=FlatStyle.Flat;
		Controls.Add(BtName);
	}
	
public void BtSaveFileName_Click(object obj,EventArgs e)
{
// Trimming makes a name of only spaces, such as "   ", count as empty, so the error shows and the
// form stays open.
if(TbFileName.Text.Trim()=="")
MessageBox.Show("Pl. enter file name","Save Output Form",MessageBoxButtons.OK,MessageBoxIcon.Error);
else
Close();
}
public void BtCancelFileName_Click(object obj,EventArgs e)
{
// Only Cancel changes this static flag; Save leaves it as it was.
OutputForm.FileIsNotExisting=false;
Close();

}
}
}
