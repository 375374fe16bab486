// Stand-in for DevExpress.XtraEditors.Repository, which no registry here serves: the editor
// settings that FieldStatusView registers, kept as plain values.
using System.ComponentModel;
namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem
	{
		public bool AutoHeight { get; set; }
		public string Name { get; set; }
	}

	public class RepositoryItemTextEdit : RepositoryItem, ISupportInitialize
	{
		public void BeginInit()
		{
		}
		public void EndInit()
		{
		}
	}
}
