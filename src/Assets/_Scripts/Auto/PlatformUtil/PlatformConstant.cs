
/**
 * 渠道相关的常量
 */
public class PlatformConstant {

    // UC的MM渠道号（"MM_"开头）：这些渠道不显示联系方式等信息
    // 渠道号随发行配置，本版本没有配置UC渠道
    public static readonly string[] UCChannelArray = new string[0];
}
