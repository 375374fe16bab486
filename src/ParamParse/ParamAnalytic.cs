/*
 * Loads the parameter text once into an XmlDocument. Each lookup then reads a direct child of the
 * root element by its name.
 */
using System.Xml;
namespace ParamParse
{
	/// <summary>
	/// 参数解析：参数文本是一个XML文档，根元素的每个子元素是一个参数
	/// </summary>
	public class ParamAnalytic
	{
		private XmlDocument doc=new XmlDocument();
		/// <summary>
		/// 加载参数文本，不是XML时抛出异常
		/// </summary>
		public ParamAnalytic(string paramText)
		{
			doc.LoadXml(paramText);
		}
		/// <summary>
		/// 取得参数值：根元素下同名子元素的文本，没有时返回null
		/// </summary>
		public string GetParamText(string paramName)
		{
			// The XmlElement indexer returns the first matching child, so a duplicated name yields
			// the first one's text.
			XmlElement param=doc.DocumentElement[paramName];
			return param==null?null:param.InnerText;
		}
	}
}
