// Stand-in for the EasyFontTextMesh text component: the type alone, as drag.cs only declares fields of it.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour {
}
