using System;
using System.Text;
using System.Windows.Markup;
using AreaUI.Properties;

namespace AreaUI
{
	[MarkupExtensionReturnType(typeof(String))]
	public class ResourceExtension : MarkupExtension
	{
		private String resourceKey;

		public ResourceExtension()
		{
		}

		public String ResourceKey
		{
			get { return resourceKey; }
			set
			{
				// Null is refused only while no key is held; a key already set may still be
				// replaced by null.
				if (resourceKey == null && value == null)
					throw new ArgumentNullException("resourceKey");
				resourceKey = value;
			}
		}

		// support the ability to pass in a resource key on construction of the
		// markup extension instead of using the ResourceKey property.
		//
		// i.e. Source={ML:Resource MyImageFilename}
		public ResourceExtension(string resourceKey)
		{
			if (resourceKey == null)
				throw new ArgumentNullException("resourceKey");

			this.resourceKey = resourceKey;
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			// Looks the key up in the project string resources; a missing key yields null.
			return AreaUI.Properties.Resources.ResourceManager.GetString(resourceKey);
			
		}
	}
}
