/**
 * 存进PlayerPrefs的真假值
 */
public enum BooleanEnum
{
	/// <summary>
	/// A PlayerPrefs key with no value is read as TRUE by UMengConstant.CheckFirst.
	/// </summary>
	FALSE = 0,
	TRUE = 1
}
