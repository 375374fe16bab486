// Stand-in for DevExpress.XtraBars, which no registry here serves: only the members that
// FieldStatusView calls, drawn with plain Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DevExpress.XtraBars
{
	public enum BarDockStyle { Top }
	public enum BarItemVisibility { Always, Never }

	/// <summary>
	/// A list that tells its owner of every item added.
	/// </summary>
	public class ChangeList<T> : Collection<T> where T : class
	{
		private readonly Action<T> changed;
		public ChangeList(Action<T> changed)
		{
			this.changed=changed;
		}
		public void AddRange(T[] items)
		{
			foreach (T item in items){Add(item);}
		}
		protected override void InsertItem(int index,T item)
		{
			base.InsertItem(index,item);
			changed(item);
		}
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
	}

	public class BarAppearance
	{
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool MultiLine { get; set; }
		public bool RotateWhenVertical { get; set; }
		public bool UseWholeRow { get; set; }
	}

	/// <summary>
	/// Keeps the bars and items, docks its dock controls in its Form and draws them again on
	/// every change.
	/// </summary>
	public class BarManager : Component, ISupportInitialize
	{
		public BarManager(IContainer container)
		{
			container.Add(this);
			Bars=new ChangeList<Bar>(bar => { bar.Manager=this; Redraw(); });
			Items=new ChangeList<BarItem>(item => { item.Manager=this; Redraw(); });
		}
		public ChangeList<Bar> Bars { get; }
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public Control Form { get; set; }
		public ChangeList<BarItem> Items { get; }
		public Bar MainMenu { get; set; }
		public int MaxItemId { get; set; }
		public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();

		public void BeginInit()
		{
		}
		/// <summary>
		/// The first dock control is docked at the top of the Form and holds the bars docked Top.
		/// </summary>
		public void EndInit()
		{
			for (int i=0;i<DockControls.Count;i++)
			{
				BarDockControl dock=DockControls[i];
				dock.Manager=this;
				if (i==0){dock.Dock=DockStyle.Top;dock.Height=dock.Font.Height+8;}
				else {dock.Size=Size.Empty;}
				if (dock.Parent==null && Form!=null){Form.Controls.Add(dock);}
			}
			Redraw();
		}
		internal void Redraw()
		{
			foreach (BarDockControl dock in DockControls){dock.Invalidate();}
		}
	}

	public class Bar
	{
		public Bar()
		{
			LinksPersistInfo=new ChangeList<LinkPersistInfo>(link => { if (Manager!=null){Manager.Redraw();} });
		}
		internal BarManager Manager;
		public BarAppearance Appearance { get; } = new BarAppearance();
		public string BarName { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		public ChangeList<LinkPersistInfo> LinksPersistInfo { get; }
		public BarOptions OptionsBar { get; } = new BarOptions();
		public string Text { get; set; }
	}

	public class BarItem
	{
		internal BarManager Manager;
		private string caption="";
		private BarItemVisibility visibility;
		public string Caption
		{
			get { return caption; }
			set { caption=value ?? ""; if (Manager!=null){Manager.Redraw();} }
		}
		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility=value; if (Manager!=null){Manager.Redraw();} }
		}
		public int Id { get; set; }
		public string Name { get; set; }
	}

	public class BarButtonItem : BarItem
	{
	}

	public class BarSubItem : BarItem
	{
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item)
		{
			Item=item;
		}
		public BarItem Item { get; }
	}

	/// <summary>
	/// Docked at the top, draws left to right in link order the captions of the shown items
	/// linked to the bars (BarDockStyle has only Top); an item is shown while its Visibility is Always.
	/// </summary>
	public class BarDockControl : Control
	{
		internal BarManager Manager;
		public BarAppearance Appearance { get; } = new BarAppearance();

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Manager==null || Dock!=DockStyle.Top){return;}
			int left=4;
			foreach (Bar bar in Manager.Bars)
			{
				foreach (LinkPersistInfo link in bar.LinksPersistInfo)
				{
					BarItem item=link.Item;
					if (item.Visibility!=BarItemVisibility.Always){continue;}
					TextRenderer.DrawText(e.Graphics,item.Caption,Font,new Point(left,4),ForeColor);
					left+=TextRenderer.MeasureText(item.Caption,Font).Width+4;
				}
			}
		}
	}
}
