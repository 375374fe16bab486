/*
 * Builds a 1100 by 24 window and puts a FieldStatusView in it through IComponent. It sets SfxsBz
 * when a second argument is given, then passes the first argument's file text to fieldView.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Example
{
	/// <summary>
	/// 宿主示例：创建窗体和状态栏视图，通过 ClassDefine.IComponent 显示参数文件中的字段状态
	/// 用法：Example.exe 参数文件 [是]
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Form form=new Form();
			form.Text="FieldStatusView";
			form.ClientSize=new Size(1100,24);
			ClassDefine.IComponent view=new StatusView.FieldStatusView();
			view.SetContainer(form);
			// SfxsBz is set before fieldView runs, as the annotation test also does.
			if (args.Length>1){view.SetPropertyValue("SfxsBz",args[1]);}
			view.Invoke("fieldView",File.ReadAllText(args[0]));
			Application.Run(form);
		}
	}
}
