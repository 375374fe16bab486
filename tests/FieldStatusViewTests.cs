/*
 * xUnit tests drive FieldStatusView through IComponent and read its private BarItem fields by
 * reflection to check captions and visibility. Param builds the input that fieldView takes: Field
 * elements inside a CDATA block under FieldXML. Each test builds its own views.
 */
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using StatusView;
using Xunit;

public class FieldStatusViewTests
{
	private static object Field(FieldStatusView view,string name)
	{
		// A renamed field makes GetField return null, so the test fails with a
		// NullReferenceException.
		return typeof(FieldStatusView).GetField(name,BindingFlags.NonPublic|BindingFlags.Instance).GetValue(view);
	}
	private static BarItem Item(FieldStatusView view,string name)
	{
		return (BarItem)Field(view,name);
	}
	private static string Param(string fields)
	{
		// For example, Param("<Field/>") gives
		// <Param><FieldXML><![CDATA[<Fields><Field/></Fields>]]></FieldXML></Param>.
		return "<Param><FieldXML><![CDATA[<Fields>"+fields+"</Fields>]]></FieldXML></Param>";
	}

	[Fact]
	public void HostPlacesTheViewInItsWindow()
	{
		FieldStatusView view=new FieldStatusView();
		ClassDefine.IComponent component=view;
		component.Position(10,20);
		// The calls with -1 must change nothing: left stays 10, top 20 and width 300.
		component.Position(-1,5);
		component.Resize(300,24);
		component.Resize(400,-1);
		Assert.Equal(10,component.GetLeft());
		Assert.Equal(20,component.GetTop());
		Assert.Equal(300,component.GetWidth());
		component.SetVisible(false);
		Assert.False(component.GetVisible());
		component.SetVisible(true);
		Assert.True(component.GetVisible());

		Form form=new Form();
		component.SetContainer(form);
		Assert.Same(form,view.Parent);
		Assert.Equal(DockStyle.Fill,view.Dock);
		// Once SetContainer runs, the view fills the form, so its width follows the form's client
		// width rather than the 300 set above.
		Assert.Equal(form.ClientSize.Width,component.GetWidth());
	}

	[Fact]
	public void FieldViewShowsEachFieldsValue()
	{
		FieldStatusView view=new FieldStatusView();
		ClassDefine.IComponent component=view;
		// The method name is padded and in another case, so the view must trim it and match it
		// without regard to case.
		component.Invoke(" FieldView ",Param(
			"<Field name=\"当前记录\" value=\"3\"/><Field name=\"共\" value=\"12\"/>"+
			"<Field name=\"填写规定\" value=\"必填\"/><Field name=\"表名\" value=\"人员\"/>"+
			"<Field name=\"类型\" value=\"字符\"/><Field name=\"宽度\" value=\"20\"/>"+
			"<Field name=\"小数位数\" value=\"0\"/><Field name=\"计量单位\" value=\"元\"/>"+
			"<Field name=\"约束值\" value=\"非空\"/><Field name=\"实例\" value=\"张三\"/>"+
			"<Field name=\"未知\" value=\"x\"/>"));
		// The arrays are parallel: the private field items[i] must show values[i], and the 未知
		// field has no item here.
		string[] items={"nonceNote","allTogether","fillOut","formName","dataStyle","dataWidth","radixPoint","measureUnit","restrictValue","dataExample"};
		string[] values={"3","12","必填","人员","字符","20","0","元","非空","张三"};
		for (int i=0;i<items.Length;i++){Assert.Equal(values[i],Item(view,items[i]).Caption);}
		Assert.Equal("当前记录",Item(view,"nonceNoteHead").Caption);
	}

	[Fact]
	public void FieldViewErrorPaths()
	{
		FieldStatusView view=new FieldStatusView();
		string shown=Param("<Field name=\"当前记录\" value=\"3\"/><Field name=\"表名\" value=\"人员\"/>");
		// Each bad input, whether null, blank, or XML without FieldXML, must clear the captions
		// the valid call just set.
		foreach (string blank in new[]{null,"  ","<Param><Other>x</Other></Param>"})
		{
			view.Invoke("fieldView",shown);
			view.Invoke("fieldView",blank);
			Assert.Equal("",Item(view,"nonceNote").Caption);
			Assert.Equal("",Item(view,"formName").Caption);
		}

		// A Field with no value attribute stops the update, so 5 shows and 表名 stays empty.
		view.Invoke("fieldView",Param("<Field name=\"当前记录\" value=\"5\"/><Field name=\"共\"/><Field name=\"表名\" value=\"人员\"/>"));
		Assert.Equal("5",Item(view,"nonceNote").Caption);
		Assert.Equal("",Item(view,"formName").Caption);

		// Text that is not XML leaves the last captions in place.
		view.Invoke("fieldView","not xml");
		Assert.Equal("5",Item(view,"nonceNote").Caption);

		view.Invoke("fieldView",Param(""));
		Assert.Equal("",Item(view,"nonceNote").Caption);

		// An XML declaration inside the CDATA must still parse, and the item must stay registered
		// in barManager2.
		view.Invoke("fieldView","<Param><FieldXML><![CDATA[<?xml version=\"1.0\"?><Fields><Field name=\"当前记录\" value=\"7\"/></Fields>]]></FieldXML></Param>");
		Assert.Equal("7",Item(view,"nonceNote").Caption);
		Assert.Contains(Item(view,"nonceNote"),((BarManager)Field(view,"barManager2")).Items);
	}

	[Fact]
	public void AnnotationShowsOnlyWhenSfxsBzIsOn()
	{
		string param=Param("<Field name=\"标注信息\" value=\"按身份证填写\"/>");
		FieldStatusView off=new FieldStatusView();
		ClassDefine.IComponent component=off;
		// The caption is recorded first, so the test checks that with SfxsBz off the annotation is
		// not written at all.
		string caption=Item(off,"bzxx").Caption;
		component.SetPropertyValue("SfxsBz","否");
		component.Invoke("fieldView",param);
		Assert.Equal(BarItemVisibility.Never,Item(off,"barSubItem1").Visibility);
		Assert.Equal(BarItemVisibility.Never,Item(off,"bzxx").Visibility);
		Assert.Equal(caption,Item(off,"bzxx").Caption);

		FieldStatusView on=new FieldStatusView();
		component=on;
		component.SetPropertyValue("SfxsBz","是");
		component.Invoke("fieldView",param);
		Assert.Equal(BarItemVisibility.Always,Item(on,"barSubItem1").Visibility);
		Assert.Equal(BarItemVisibility.Always,Item(on,"bzxx").Visibility);
		Assert.Equal("按身份证填写",Item(on,"bzxx").Caption);
	}
}
