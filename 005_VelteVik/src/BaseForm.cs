using System.Reflection;
using System.Windows.Forms;

public class BaseForm : Form
{
	public BaseForm()
	{
	}

	public void Setup()
	{
		this.Setup(string.Empty);
	}

	public void Setup(string strElement)
	{
		base.Icon = IconProvider.hne();
		FormInitializer.emk(this);
		bool flag = !string.IsNullOrEmpty(strElement);
		if (flag)
		{
			Marker.zn(this, strElement);
			this.InvokeByName(StringTable.emz(-2124272893));
		}
	}

	private void InvokeByName(string meth)
	{
		MethodInfo method = base.GetType().GetMethod(meth);
		bool flag = method != null;
		if (flag)
		{
			method.Invoke(this, null);
		}
	}
}
