/*
 * Shows field details in a one-bar DevExpress status strip, where each value item sits after a
 * head item whose caption names it. A caller passes a parameter string to fieldView, directly or
 * through Invoke. ParamAnalytic extracts its FieldXML text, each child of the XML root supplies
 * name and value attributes, and SendToShow writes the value into the item whose head caption
 * equals that name. Blank input clears the value captions through clearState. The sfxsBz flag, set
 * through SfxsBz or SetPropertyValue, is read on the next fieldView call to show or hide the
 * annotation items and to accept their value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
//
using ParamParse;
using System.Xml;
namespace StatusView
{
	/// <summary>
	/// 状态栏视图
	/// </summary>
	public class FieldStatusView : System.Windows.Forms.UserControl,ClassDefine.IComponent
	{
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarManager barManager2;
		/// <summary>
		/// The only bar, docked at the top as the manager's main menu; its link order sets display
		/// order, so the annotation pair follows the record count.
		/// </summary>
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarButtonItem nonceNoteHead;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraBars.BarButtonItem allTogetherHead;
		private DevExpress.XtraBars.BarButtonItem nonceNote;
		private DevExpress.XtraBars.BarButtonItem allTogether;
		private DevExpress.XtraBars.BarButtonItem fillOutHead;
		private DevExpress.XtraBars.BarButtonItem fillOut;
		private DevExpress.XtraBars.BarButtonItem formNameHead;
		private DevExpress.XtraBars.BarButtonItem formName;
		private DevExpress.XtraBars.BarButtonItem dataStyleHead;
		private DevExpress.XtraBars.BarButtonItem dataStyle;
		private DevExpress.XtraBars.BarButtonItem dataWidthHead;
		private DevExpress.XtraBars.BarButtonItem dataWidth;
		private DevExpress.XtraBars.BarButtonItem radixPointHead;
		private DevExpress.XtraBars.BarButtonItem radixPoint;
		private DevExpress.XtraBars.BarButtonItem measureUnitHead;
		private DevExpress.XtraBars.BarButtonItem measureUnit;
		private DevExpress.XtraBars.BarButtonItem restrictValueHead;
		private DevExpress.XtraBars.BarButtonItem restrictValue;
		private DevExpress.XtraBars.BarButtonItem dataExampleHead;
		private DevExpress.XtraBars.BarButtonItem dataExample;
		/// <summary>
		/// Annotation head and value; fieldView shows or hides both from sfxsBz each time it runs.
		/// </summary>
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarButtonItem bzxx;
		/// <summary>
		/// Owns the bar manager, so Dispose releases the manager with this container.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		public FieldStatusView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// Item Ids reach 42 and MaxItemId below is 43, one past them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			this.barManager2=new DevExpress.XtraBars.BarManager(this.components);
			this.bar2=new DevExpress.XtraBars.Bar();
			this.nonceNoteHead=new DevExpress.XtraBars.BarButtonItem();
			this.nonceNote=new DevExpress.XtraBars.BarButtonItem();
			this.allTogetherHead=new DevExpress.XtraBars.BarButtonItem();
			this.allTogether=new DevExpress.XtraBars.BarButtonItem();
			this.fillOutHead=new DevExpress.XtraBars.BarButtonItem();
			this.fillOut=new DevExpress.XtraBars.BarButtonItem();
			this.formNameHead=new DevExpress.XtraBars.BarButtonItem();
			this.formName=new DevExpress.XtraBars.BarButtonItem();
			this.dataStyleHead=new DevExpress.XtraBars.BarButtonItem();
			this.dataStyle=new DevExpress.XtraBars.BarButtonItem();
			this.dataWidthHead=new DevExpress.XtraBars.BarButtonItem();
			this.dataWidth=new DevExpress.XtraBars.BarButtonItem();
			this.radixPointHead=new DevExpress.XtraBars.BarButtonItem();
			this.radixPoint=new DevExpress.XtraBars.BarButtonItem();
			this.measureUnitHead=new DevExpress.XtraBars.BarButtonItem();
			this.measureUnit=new DevExpress.XtraBars.BarButtonItem();
			this.restrictValueHead=new DevExpress.XtraBars.BarButtonItem();
			this.restrictValue=new DevExpress.XtraBars.BarButtonItem();
			this.dataExample=new DevExpress.XtraBars.BarButtonItem();
			this.barDockControl1=new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2=new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3=new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4=new DevExpress.XtraBars.BarDockControl();
			this.dataExampleHead=new DevExpress.XtraBars.BarButtonItem();
			this.repositoryItemTextEdit1=new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.barSubItem1=new DevExpress.XtraBars.BarSubItem();
			this.bzxx=new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager2
			// 
			this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.bar2});
			this.barManager2.DockControls.Add(this.barDockControl1);
			this.barManager2.DockControls.Add(this.barDockControl2);
			this.barManager2.DockControls.Add(this.barDockControl3);
			this.barManager2.DockControls.Add(this.barDockControl4);
			this.barManager2.Form=this;
			this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.nonceNoteHead,
				this.nonceNote,
				this.allTogetherHead,
				this.allTogether,
				this.fillOutHead,
				this.fillOut,
				this.formNameHead,
				this.formName,
				this.dataStyleHead,
				this.dataStyle,
				this.dataWidthHead,
				this.dataWidth,
				this.radixPointHead,
				this.radixPoint,
				this.measureUnitHead,
				this.measureUnit,
				this.restrictValueHead,
				this.restrictValue,
				this.dataExampleHead,
				this.dataExample,
				this.barSubItem1,
				this.bzxx});
			this.barManager2.MainMenu=this.bar2;
			this.barManager2.MaxItemId=43;
			this.barManager2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemTextEdit1});
			// 
			// bar2
			// 
			this.bar2.Appearance.BorderColor=System.Drawing.Color.Transparent;
			this.bar2.Appearance.Options.UseBorderColor=true;
			this.bar2.BarName="Main menu";
			this.bar2.DockCol=0;
			this.bar2.DockRow=0;
			this.bar2.DockStyle=DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.nonceNoteHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.nonceNote),
				new DevExpress.XtraBars.LinkPersistInfo(this.allTogetherHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.allTogether),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
				new DevExpress.XtraBars.LinkPersistInfo(this.bzxx),
				new DevExpress.XtraBars.LinkPersistInfo(this.fillOutHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.fillOut),
				new DevExpress.XtraBars.LinkPersistInfo(this.formNameHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.formName),
				new DevExpress.XtraBars.LinkPersistInfo(this.dataStyleHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.dataStyle),
				new DevExpress.XtraBars.LinkPersistInfo(this.dataWidthHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.dataWidth),
				new DevExpress.XtraBars.LinkPersistInfo(this.radixPointHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.radixPoint),
				new DevExpress.XtraBars.LinkPersistInfo(this.measureUnitHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.measureUnit),
				new DevExpress.XtraBars.LinkPersistInfo(this.restrictValueHead),
				new DevExpress.XtraBars.LinkPersistInfo(this.restrictValue),
				new DevExpress.XtraBars.LinkPersistInfo(this.dataExample)});
			this.bar2.OptionsBar.AllowQuickCustomization=false;
			this.bar2.OptionsBar.DisableClose=true;
			this.bar2.OptionsBar.DisableCustomization=true;
			this.bar2.OptionsBar.DrawDragBorder=false;
			this.bar2.OptionsBar.MultiLine=true;
			this.bar2.OptionsBar.RotateWhenVertical=false;
			this.bar2.OptionsBar.UseWholeRow=true;
			this.bar2.Text="Main menu";
			// 
			// nonceNoteHead
			// 
			this.nonceNoteHead.Caption="当前记录";
			this.nonceNoteHead.Id=12;
			this.nonceNoteHead.Name="nonceNoteHead";
			// 
			// nonceNote
			// 
			this.nonceNote.Id=15;
			this.nonceNote.Name="nonceNote";
			// 
			// allTogetherHead
			// 
			this.allTogetherHead.Caption="共";
			this.allTogetherHead.Id=14;
			this.allTogetherHead.Name="allTogetherHead";
			// 
			// allTogether
			// 
			this.allTogether.Id=16;
			this.allTogether.Name="allTogether";
			// 
			// fillOutHead
			// 
			this.fillOutHead.Caption="填写规定";
			this.fillOutHead.Id=17;
			this.fillOutHead.Name="fillOutHead";
			// 
			// fillOut
			// 
			this.fillOut.Id=18;
			this.fillOut.Name="fillOut";
			// 
			// formNameHead
			// 
			this.formNameHead.Caption="表名";
			this.formNameHead.Id=19;
			this.formNameHead.Name="formNameHead";
			// 
			// formName
			// 
			this.formName.Id=20;
			this.formName.Name="formName";
			// 
			// dataStyleHead
			// 
			this.dataStyleHead.Caption="类型";
			this.dataStyleHead.Id=21;
			this.dataStyleHead.Name="dataStyleHead";
			// 
			// dataStyle
			// 
			this.dataStyle.Id=22;
			this.dataStyle.Name="dataStyle";
			// 
			// dataWidthHead
			// 
			this.dataWidthHead.Caption="宽度";
			this.dataWidthHead.Id=28;
			this.dataWidthHead.Name="dataWidthHead";
			// 
			// dataWidth
			// 
			this.dataWidth.Id=29;
			this.dataWidth.Name="dataWidth";
			// 
			// radixPointHead
			// 
			this.radixPointHead.Caption="小数位数";
			this.radixPointHead.Id=30;
			this.radixPointHead.Name="radixPointHead";
			// 
			// radixPoint
			// 
			this.radixPoint.Id=31;
			this.radixPoint.Name="radixPoint";
			// 
			// measureUnitHead
			// 
			this.measureUnitHead.Caption="计量单位";
			this.measureUnitHead.Id=32;
			this.measureUnitHead.Name="measureUnitHead";
			// 
			// measureUnit
			// 
			this.measureUnit.Id=33;
			this.measureUnit.Name="measureUnit";
			// 
			// restrictValueHead
			// 
			this.restrictValueHead.Caption="约束值";
			this.restrictValueHead.Id=34;
			this.restrictValueHead.Name="restrictValueHead";
			// 
			// restrictValue
			// 
			this.restrictValue.Caption=" ";
			this.restrictValue.Id=35;
			this.restrictValue.Name="restrictValue";
			// 
			// dataExample
			// 
			this.dataExample.Caption=" ";
			this.dataExample.Id=40;
			this.dataExample.Name="dataExample";
			this.dataExample.Visibility=DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barDockControl1
			// 
			this.barDockControl1.Appearance.BackColor=System.Drawing.Color.Transparent;
			this.barDockControl1.Appearance.BorderColor=System.Drawing.Color.Transparent;
			this.barDockControl1.Appearance.Options.UseBackColor=true;
			this.barDockControl1.Appearance.Options.UseBorderColor=true;
			// 
			// dataExampleHead
			// 
			this.dataExampleHead.Caption="实例";
			this.dataExampleHead.Id=36;
			this.dataExampleHead.Name="dataExampleHead";
			this.dataExampleHead.Visibility=DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight=false;
			this.repositoryItemTextEdit1.Name="repositoryItemTextEdit1";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption="标注信息";
			this.barSubItem1.Id=41;
			this.barSubItem1.Name="barSubItem1";
			// 
			// bzxx
			// 
			this.bzxx.Id=42;
			this.bzxx.Name="bzxx";
			// 
			// FieldStatusView
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor=System.Drawing.SystemColors.Control;
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Name="FieldStatusView";
			this.Size=new System.Drawing.Size(775,24);
			((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region 代码编辑区
		//状态栏句柄
		private int handle=-1;
		//是否显示注释
		private bool sfxsBz=false;
		//取得视图高度
		private int myheight=18;
		#endregion
		#region 公用方法
		/// <summary>
		/// 设置状态视图
		/// </summary>
		public void  fieldView(string fieldXML)
		{
			// Any exception from malformed XML or from a node lacking the name or value attribute
			// is caught and dropped, so the loop stops and captions already set keep their values.
			try
			{
				// Visibility follows sfxsBz as it stands at this call, so a flag change takes
				// effect only on the next fieldView.
				if (sfxsBz==true)
				{
					barSubItem1.Visibility=DevExpress.XtraBars.BarItemVisibility.Always;
					bzxx.Visibility=DevExpress.XtraBars.BarItemVisibility.Always;
				}
				else
				{
					barSubItem1.Visibility=DevExpress.XtraBars.BarItemVisibility.Never;
					bzxx.Visibility=DevExpress.XtraBars.BarItemVisibility.Never;

				}


				// 状态栏xml数据分解 ===========
				if (fieldXML==null || fieldXML.Trim().ToLower()==""){clearState();return ;}
				ParamAnalytic pa=new ParamAnalytic(fieldXML);
				// The outer string is a parameter list; only its FieldXML entry holds the XML, and
				// an absent or blank entry also clears the captions.
				fieldXML=pa.GetParamText("FieldXML");//取得状态栏XML数据格式
				if (fieldXML==null || fieldXML.Trim().ToLower()==""){clearState();return ;}
				XmlDocument doc=new XmlDocument();//创建xml处理对象                                
				doc.LoadXml(fieldXML);//加载xml数据
				// An empty root element blanks the values, as the null or blank cases do.
				if(doc.DocumentElement.HasChildNodes==false)
				 {
					clearState();
					return;
				}
				//===========================
				//开始分析xml数据，并赋值
				string key=null;
				string value=null;
				// Each child of the root sets one caption; for example, a child with name 宽度 and
				// value 10 makes dataWidth read 10. A later child with the same name overwrites an
				// earlier one.
				for(int i=0;i<doc.DocumentElement.ChildNodes.Count;i++)
				{
					XmlNode node=doc.DocumentElement.ChildNodes[i];
					key=node.Attributes["name"].Value;	
					value=node.Attributes["value"].Value;	
					SendToShow(key,value);
				}
			}
			catch (Exception){//捕获异常
			}
		
		}
		/// <summary>
		/// Blanks the ten value captions but not bzxx or the head captions, which keep their fixed
		/// labels.
		/// </summary>
		private void clearState()
		{
			nonceNote.Caption="";
			allTogether.Caption="";
			fillOut.Caption="";
			formName.Caption="";
			dataStyle.Caption="";
			dataWidth.Caption="";
			radixPoint.Caption="";
			measureUnit.Caption="";
			restrictValue.Caption="";
			dataExample.Caption="";

		}
		/// <summary>
		/// 获取或设置是否显示标注信息
		/// </summary>
		public bool SfxsBz
		{
			get{return sfxsBz;}
			set{sfxsBz=value;}
		}
		/// <summary>
		/// Keys match the head items' captions. The two if-chains test disjoint names, so at most
		/// one caption changes per call; unknown names are ignored, and the annotation value is
		/// dropped while sfxsBz is false.
		/// </summary>
		private void SendToShow(string name,string value)
		{
			if(name=="当前记录"){nonceNote.Caption=value;}
			else if(name=="共"){allTogether.Caption=value;}
			else if(name=="填写规定"){fillOut.Caption=value;}
			else if(name=="标注信息" && sfxsBz==true)
			{
				bzxx.Caption=value;
			}
			if(name=="表名"){formName.Caption=value;}
			else if(name=="类型"){dataStyle.Caption=value;}
			else if(name=="宽度"){dataWidth.Caption=value;}
			else if(name=="小数位数"){radixPoint.Caption=value;}
			else if(name=="计量单位"){measureUnit.Caption=value;}
			else if(name=="约束值"){restrictValue.Caption=value;}
			else if(name=="实例"){dataExample.Caption=value;}

		}
		#endregion
		#region 接口实现

		/// <summary>
		/// 获取窗体自定义数据
		/// </summary>
		/// <returns></returns>
		public string  GetEventParameter()
		{
			return null;
		}
		/// <summary>
		/// 获取视图高度
		/// </summary>
		/// <returns></returns>
		public int GetHeight()
		{
			// Returns the fixed 18, not the control's current Height, even after Resize.
			return myheight;
		}
		/// <summary>
		/// 获取视图左边
		/// </summary>
		/// <returns></returns>
		public int GetLeft()
		{
			return this.Left;
		}
		/// <summary>
		/// 获取控件的Top值
		/// </summary>
		/// <returns></returns>
		public int GetTop()
		{
			return this.Top;
		}
		/// <summary>
		/// 获取视图是否显示
		/// </summary>
		/// <returns></returns>
		public bool GetVisible()
		{
			return this.Visible;
		}
		/// <summary>
		/// 获取视图宽度
		/// </summary>
		/// <returns></returns>
		public int GetWidth()
		{
			return this.Width;
		}
 
		/// <summary>
		/// 初始化窗体
		/// </summary>
		/// <param name="Parameter">参数</param>
		/// <returns></returns>
		public string Initialize(string Parameter)
		{
			return null;
		}

		/// <summary>
		/// 调用视图方法
		/// </summary>
		/// <param name="MethodName">方法名</param>
		/// <param name="Parameter">参数</param>
		/// <returns></returns>
		public string Invoke(string MethodName,string Parameter)
		{
			// The name match ignores case and surrounding spaces; any other method name does
			// nothing, and the result is null either way.
			if(MethodName.Trim().ToLower()=="fieldview"){this.fieldView(Parameter);return null;}
			return null;
 
		}
		/// <summary>
		/// 指定组件相对于在其中显示的客户区左上角的位置信息
		/// </summary>
		/// <param name="Left">组件的左边位置</param>
		/// <param name="Top">组件的上边位置</param>
		public void Position(int Left,int Top)
		{
			// Negative coordinates leave the location unchanged instead of being clamped.
			if(Left<0 || Top<0){return;}
			this.Location=new Point(Left,Top);
		}

		/// <summary>
		/// 使控件重绘
		/// </summary>
		public void  Redraw()
		{
			this.Refresh();
 
		}
		/// <summary>
		/// 指定组件的大小。
		/// </summary>
		/// <param name="Width">组件的宽度</param>
		/// <param name="Height">组件的高度</param>
		public void Resize(int Width,int Height)
		{
			// Negative sizes are ignored; a valid size is applied and the control repaints at
			// once.
			if(Width<0 || Height<0){return;}
			this.Width=Width;  
			this.Height=Height;
			this.Redraw();
		}

 
		/// <summary>
		/// 设置控件属性
		/// </summary>
		/// <param name="PropertyName">属性名</param>
		/// <param name="PropertyValue">属性值</param>
		public string  SetPropertyValue(string PropertyName,object PropertyValue)
		{
			// Only the value 是 changes the flag, and only to true; turning it off needs the SfxsBz
			// setter.
			if (PropertyName.ToLower()=="sfxsbz")
			{
				if (PropertyValue.ToString()=="是")
				{
					this.SfxsBz=true;
				}
			}
			return null;
 
		}
 
		/// <summary>
		/// 设置视图显示和隐藏
		/// </summary>
		/// <param name="Visible">是否可见</param>
		public void SetVisible(bool Visible)
		{
			this.Visible=Visible;
 
		}

		/// <summary>
		/// 获取视图句柄
		/// </summary>
		/// <returns></returns>
		public int GetHandle()
		{
			// Stays -1 until SetHandle is called.
			return handle;
		}
		/// <summary>
		/// 获取视图名
		/// </summary>
		/// <returns></returns>
		public string GetIdentifier()
		{
			// Computed from the instance's hash code on each call rather than stored.
			return this.GetHashCode().ToString();
		}

		/// <summary>
		/// 设置视图父级容器
		/// </summary>
		/// <param name="Container"></param>
		public void SetContainer(System.Windows.Forms.Control Container)
		{	
			// Fill docking makes the bar take the whole client area of Container.
			this.Dock=DockStyle.Fill;
			this.Parent=Container;
			Container.Controls.Add(this);
		}
		/// <summary>
		/// 设置视图句柄
		/// </summary>
		/// <param name="Handle"></param>
		public void SetHandle(int Handle)
		{
			handle=Handle;
		}
		#endregion



	}
}
