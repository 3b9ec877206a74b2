// Stand-in for the Daikon Forge GUI controls (a Unity asset-store GUI library): a control keeps its
// visibility, enabled state, opacity (0 to 1) and z-order; nothing is drawn. Not Daikon Forge's code.
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool isVisible = true;
	public bool isEnabled = true;
	public float opacity = 1;
	public int zOrder;

	public bool IsVisible { get { return isVisible; } set { isVisible = value; } }
	public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }
	public float Opacity { get { return opacity; } set { opacity = Mathf.Max(0, Mathf.Min(1, value)); } }

	public void SendToBack() { zOrder = 0; }
}

public class dfPanel : dfControl { }

public class dfScrollPanel : dfControl { }

public class dfSprite : dfControl { }

public class dfButton : dfControl { }

public class dfLabel : dfControl
{
	public string text = "";

	public string Text { get { return text; } set { text = value; } }
}

// Binds a control's event to a script's method; the host's button press is calling that method.
public class dfEventBinding : MonoBehaviour { }
