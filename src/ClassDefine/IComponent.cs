/*
 * Declares the contract a host uses to place, size, show and drive a view component. It covers
 * position and size getters and setters, and Invoke and SetPropertyValue calls keyed by name
 * strings. It also covers attaching the view to a Windows Forms container.
 */
namespace ClassDefine
{
	/// <summary>
	/// 视图组件接口：宿主程序通过它放置和驱动视图
	/// </summary>
	public interface IComponent
	{
		string GetEventParameter();
		int GetHeight();
		int GetLeft();
		int GetTop();
		bool GetVisible();
		int GetWidth();
		string Initialize(string Parameter);
		string Invoke(string MethodName,string Parameter);
		void Position(int Left,int Top);
		void Redraw();
		void Resize(int Width,int Height);
		string SetPropertyValue(string PropertyName,object PropertyValue);
		void SetVisible(bool Visible);
		int GetHandle();
		string GetIdentifier();
		void SetContainer(System.Windows.Forms.Control Container);
		void SetHandle(int Handle);
	}
}
