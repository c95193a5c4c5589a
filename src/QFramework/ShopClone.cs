/*
 * UI element holding two serialized images, Cur and MoneyIcon, which Clear drops; it reports its
 * component name as "ShopClone".
 */
namespace QFramework
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ShopClone : UIElement
	{
		[SerializeField]
		public RawImage Cur;
		[SerializeField]
		public Image MoneyIcon;
        


		public void Clear()
		{
			Cur = null;
			MoneyIcon = null;
		}

		public override string ComponentName
		{
			get { return "ShopClone";}
		}

		void Awake()
		{
		}

		protected override void OnBeforeDestroy()
		{
		}
	}
}
