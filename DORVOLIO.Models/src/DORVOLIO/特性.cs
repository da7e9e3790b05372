using System;
using System.Collections.Generic;

namespace DORVOLIO;

/// <summary>
/// 程序配置信息，字符串首位标记为 /n 的，在 json 上对应字符串为 19 位以内数字
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public class 特性 : Attribute
{
    /// <summary>
    /// 设置页面分组
    /// </summary>
    public Enums.设置分组 分组 { get; set; }

    /// <summary>
    /// Only one 特性 may sit on a property, and an overriding property in a derived class does not
    /// inherit it.
    /// </summary>
    public Enums.平台 平台 { get; set; }

    /// <summary>
    /// false 默认，true 用户名、密码、部分出现 PIN (个人识别码) PUK (个人解锁码) 的字眼
    /// 这个字段弃用，改为 伪值 开头
    /// </summary>
    public bool 加密 { get; set; }

    /// <summary>
    /// 西语
    /// </summary>
    public string TextES { get; set; }

    /// <summary>
    /// 简体中文
    /// </summary>
    public string TextCN { get; set; }

    /// <summary>
    /// 英语
    /// </summary>
    public string TextEN { get; set; }

    public int MaxLength { get; set; }
}

/// <summary>
/// Describes one settings entry; Sub设置 nests further entries, so the entries can form a tree.
/// </summary>
public class 设置类
{
    /// <summary>
    /// 类名
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 显示名
    /// </summary>
    public string DisplayName { get; set; }

    public Enums.设置分组 设置分组 { get; set; }

    public Enums.控件 控件 { get; set; }

    public Enums.平台 平台 { get; set; }

    /// <summary>
    /// 控件类型中，设置为文本数字等时需要设置长度，账号最大20，密码最大50
    /// </summary>
    public int MaxLength { get; set; }

    public List<设置类> Sub设置 { get; set; }

    public int Order { get; set; }
}

/// <summary>
/// 程序配置信息，这是通用的控件配置，需要当前用到的程序集类型，参见：
/// https://blazor.app/component/switch
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public class 特性2 : Attribute
{
    /// <summary>
    /// false 则不生成设置类
    /// </summary>
    public bool 子类 { get; set; }

    /// <summary>
    /// 代替控件，以动态加载的方式在左侧菜单中显示控件的名字或者说明性文本
    /// </summary>
    public bool 说明性文字 { get; set; }

    /// <summary>
    /// Same usage rules as 特性: one instance per property, not inherited by overrides.
    /// </summary>
    public int Order { get; set; }
}
