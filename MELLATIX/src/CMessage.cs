/*
 * The program's message texts, looked up by key in the Messages resources at call time, so that a
 * language change through CurrentUICulture shows at once. A key without text answers itself.
 */
using System;
using System.Resources;

public class CMessage : IDisposable
{
	private ResourceManager resourceManager = new ResourceManager("MELLATIX.Messages", typeof(CMessage).Assembly);

	public string getString(string key)
	{
		string text = null;
		try {
			text = resourceManager.GetString(key);
		}
		catch (MissingManifestResourceException) {
		}
		return text ?? key;
	}

	public void Dispose()
	{
		if (resourceManager != null) {
			resourceManager.ReleaseAllResources();
			resourceManager = null;
		}
	}
}
