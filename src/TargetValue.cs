/*
 * Sets one named property on an NGUI widget, a Transform or a CAvatarModel from a loosely typed
 * value, choosing the target by type and property strings. setValue casts obj to the class named
 * by type and passes it to a per-class setter, whose switch on the property name does the
 * assignment. Numeric properties are parsed from value.ToString(). String, bool, Color, Vector3
 * and CAvatarPartData properties are cast directly, so their value must already have that type. An
 * unknown type or property is only logged through DB.LogError and leaves the object unchanged.
 */
using UnityEngine;


public class TargetValue {

	public TargetValue () {
	}

    /// <summary>
    /// 设置动态绑定的属性
    /// </summary>
    /// <param name="obj">对象</param>
    /// <param name="type">类型</param>
    /// <param name="property">参数</param>
    /// <param name="value">值</param>
	public static void setValue(object obj, string type, string property, object value){
		// The cast needs obj to be the named class or derived from it; a mismatch throws
		// InvalidCastException before any setter runs.
		switch (type) {
		case "UILabel":
				setUILabelValue((UILabel)obj, property, value);
			break;
		case "UIInput":
			setUIInputValue((UIInput)obj, property, value);
			break;
		case "UISprite":
			setUISpriteValue((UISprite)obj, property, value);
			break;
		case  "CAvatarModel":
			setCAvatarModelValue((CAvatarModel)obj, property, value);
			break;
		case "UIButton":
			setUIButtonValue((UIButton)obj, property, value);
			break;
        case "Transform":
            setTransformValue((Transform)obj, property, value);
            break;
		case "UISlider":
			setUISliderValue((UISlider)obj, property, value);
			break;
		case "UIToggle":
			setUIToggleValue((UIToggle)obj, property, value);
			break;
		case "UIScrollView":
			setUIScrollViewValue((UIScrollView)obj, property, value);
			break;
		case "UISpriteAnimation":
			setUISpriteAnimationValue((UISpriteAnimation)obj, property, value);
			break;
		case "UIGrid":
			setUIGridValue((UIGrid)obj, property, value);
			break;
		case "UIWidget":
			setUIWidgetValue((UIWidget)obj, property, value);
			break;
		case "UITexture":
			setUITextureValue((UITexture)obj, property, value);
			break;
		default:
			// Unmatched type: nothing is set, and execution carries on after the log.
			DB.LogError ("no this target value -----type:" + type + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	/// <summary>
	/// alpha, height and width go through ToString and Parse, so a double, a float or a numeric
	/// string all work. For example, width accepts 100 or "100", but a value printing as "100.5"
	/// makes int.Parse throw FormatException.
	/// </summary>
	private static void setUISpriteValue(UISprite obj, string property, object value){
		switch (property) {
		case "spriteName":
			// A string cast accepts null or a string; any other type throws InvalidCastException.
			obj.spriteName = (string)value;
			break;
		case "enabled":
			// Unboxing to bool needs a boxed bool exactly; a number such as 1 throws
			// InvalidCastException.
			obj.enabled = (bool)value;
			break;
		case "atlasName":
			obj.atlasName = (string)value;
			break;
		case "alpha":
			obj.alpha = float.Parse(value.ToString());
			break;
		case "height":
			obj.height = int.Parse(value.ToString());
			break;
		case "width":
			obj.width = int.Parse(value.ToString());
			break;
        case "color":
            // Color is unboxed, so value must be a boxed UnityEngine.Color; a Color32 or any other
            // type throws.
            obj.color = (Color)value;
            break;
        default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	private static void setTransformValue(Transform obj, string property, object value){
		switch (property) {
		case "position":
			// Vector3 values must arrive boxed as Vector3; position is in world space, while
			// localPosition and localScale are relative to the parent.
			obj.position = (Vector3)value;
			break;
		case "localPosition":
			obj.localPosition = (Vector3)value;
			break;
		case "localScale":
            obj.localScale = (Vector3)value;
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
    /// <summary>
    /// The same cast-or-parse rules apply here; spacingX of 2.0 as a double passes because it
    /// prints as "2".
    /// </summary>
    private static void setUILabelValue(UILabel obj, string property, object value){
		switch (property) {
		case "text":
			obj.text = (string)value;
			break;
		case "spacingX":
			obj.spacingX = int.Parse(value.ToString());
			break;
		case "spacingY":
			obj.spacingY = int.Parse(value.ToString());
			break;
		case "color":
			obj.color = (Color)value;
			break;
		case "enabled":
			obj.enabled = (bool)value;
			break;
		case "fontSize":
            obj.fontSize = int.Parse(value.ToString());
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	/// <summary>
	/// Every CAvatarModel property is a direct cast: four strings and UpdateElement, which takes a
	/// CAvatarPartData.
	/// </summary>
	private static void setCAvatarModelValue(CAvatarModel obj, string property, object value){
		switch (property) {
		case "aniName":
			obj.aniName = (string)value;
			break;
		case "assetName":
			obj.assetName = (string)value;
			break;
		case "wingName":
			obj.wingName = (string)value;
			break;
		case "layerName":
			obj.layerName = (string)value;
			break;
		case "UpdateElement":
			obj.UpdateElement = (CAvatarPartData)value;
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	/// <summary>
	/// Accepts any value whose text parses as a float; for example, an int 1 becomes 1f.
	/// </summary>
	private static void setUISliderValue(UISlider obj, string property, object value){
		switch (property) {
		case "value":
			obj.value = float.Parse(value.ToString());
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	/// <summary>
	/// The toggle value must be a boxed bool.
	/// </summary>
	private static void setUIToggleValue(UIToggle obj, string property, object value){
		switch (property) {
		case "value":
			obj.value = (bool)value;
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	/// <summary>
	/// value is a string cast, so numbers must be turned into text before the call.
	/// </summary>
	private static void setUIInputValue(UIInput obj, string property, object value){
		switch (property) {
		case "value":
			obj.value = (string)value;
			break;
		case "isSelected":
			obj.isSelected = (bool)value;
			break;
		case "selectAllTextOnFocus":
			obj.selectAllTextOnFocus = (bool)value;
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	
	/// <summary>
	/// Single-property setters such as this one log every other property name and leave the object
	/// unchanged.
	/// </summary>
	private static void setUIGridValue(UIGrid obj, string property, object value){
		switch (property) {
		case "repositionNow":
			obj.repositionNow = (bool)value;
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	/// <summary>
	/// scrollX and scrollY parse floats from the value's text.
	/// </summary>
	private static void setUIScrollViewValue(UIScrollView obj, string property, object value){
		switch (property) {
		case "scrollX":
			obj.scrollX = float.Parse(value.ToString());
			break;
		case "scrollY":
			obj.scrollY = float.Parse(value.ToString());
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	/// <summary>
	/// namePrefix is a string cast; any other property is only logged.
	/// </summary>
	private static void setUISpriteAnimationValue(UISpriteAnimation obj, string property, object value){
		switch (property) {
		case "namePrefix":
			obj.namePrefix = (string)value;
			break;
		default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}
	
	
	/// <summary>
	/// Reached when type is "UIWidget", which gives alpha, width and height to any object of that
	/// class or a subclass with the same parsing rules as setUISpriteValue.
	/// </summary>
	private static void setUIWidgetValue(UIWidget obj, string property, object value){
		switch (property) {
		case "alpha":
            obj.alpha = float.Parse(value.ToString());
			break;
        case "width":
            obj.width = int.Parse(value.ToString());
            break;
        case "height":
            obj.height = int.Parse(value.ToString());
            break;
        default:
			DB.LogError ("no this target value -----type:" + obj.GetType () + "------property:" + property + "------value"+value);
			break;
		}
	}

    
    /// <summary>
    /// Accepts only textureName as a string and alpha as a parsed float; other names, such as
    /// width, are logged and ignored here.
    /// </summary>
    private static void setUITextureValue(UITexture obj, string property, object value)
    {
        switch (property)
        {
            case "textureName":
                obj.textureName = (string)value;
                break;
            case "alpha":
                obj.alpha = float.Parse(value.ToString());
                break;
            default:
                DB.LogError("no this target value -----type:" + obj.GetType() + "------property:" + property + "------value" + value);
                break;
        }
    }



    /// <summary>
    /// All three button properties are string casts, so a null value is assigned as null rather
    /// than rejected.
    /// </summary>
    private static void setUIButtonValue(UIButton obj, string property, object value)
    {
        switch (property)
        {
            case "normalSprite":
                obj.normalSprite = (string)value;
                break;
            case "btnKey":
                obj.btnKey = (string)value;
                break;
            case "eventID":
                obj.eventID = (string)value;
                break;
            default:
                DB.LogError("no this target value -----type:" + obj.GetType() + "------property:" + property + "------value" + value);
                break;
        }
    }
}
