namespace AlleRia;

/// <summary>
/// 网站设置 (语言选择组件注入)
/// </summary>
public class WebsiteOptions { }
