/*
 * Gives layouts that derive from it an injected string localizer for AppComponentBase resources.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;

namespace AlleRia.Shared.Shared;
public class AppLayoutComponentBase : LayoutComponentBase
{
    [Inject, NotNull]
    public IStringLocalizer<AlleRia.Shared.Component.AppComponentBase>? Localizer { get; set; }

}
