/*
 * Static helpers that each open a BootstrapBlazor input component, pass its value and change
 * callback using the sequence numbers supplied by the caller, and close it. TValue is inferred
 * from the value argument, so the calling render code never has to name the type.
 */
namespace AlleRia.Shared.Component;
static class ConfigEditTemplateTypeInference
{
    /// <summary>
    /// Opens BootstrapInputNumber&lt;TValue&gt; with a one-way Value and an OnValueChanged callback
    /// that runs after a change.
    /// </summary>
    public static void CreateBootstrapInputNumber_0<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder, int seq, int valueSeq, TValue value, int onValueChangedSeq, global::System.Func<TValue, global::System.Threading.Tasks.Task> onValueChanged)
    {
        builder.OpenComponent<global::BootstrapBlazor.Components.BootstrapInputNumber<TValue>>(seq);
        builder.AddComponentParameter(valueSeq, "Value", value);
        builder.AddComponentParameter(onValueChangedSeq, "OnValueChanged", onValueChanged);
        builder.CloseComponent();
    }
    /// <summary>
    /// Passes Value, ValueChanged and ValueExpression together, the parameter set of a bound input,
    /// so the component can report changes and identify the field it is bound to.
    /// </summary>
    public static void CreateBootstrapInput_1<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder, int seq, int valueSeq, TValue value, int valueChangedSeq, global::Microsoft.AspNetCore.Components.EventCallback<TValue> valueChanged, int valueExpressionSeq, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> valueExpression)
    {
        builder.OpenComponent<global::BootstrapBlazor.Components.BootstrapInput<TValue>>(seq);
        builder.AddComponentParameter(valueSeq, "Value", value);
        builder.AddComponentParameter(valueChangedSeq, "ValueChanged", valueChanged);
        builder.AddComponentParameter(valueExpressionSeq, "ValueExpression", valueExpression);
        builder.CloseComponent();
    }
    /// <summary>
    /// Opens the same component with the same parameters as CreateBootstrapInputNumber_0.
    /// </summary>
    public static void CreateBootstrapInputNumber_2<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder, int seq, int valueSeq, TValue value, int onValueChangedSeq, global::System.Func<TValue, global::System.Threading.Tasks.Task> onValueChanged)
    {
        builder.OpenComponent<global::BootstrapBlazor.Components.BootstrapInputNumber<TValue>>(seq);
        builder.AddComponentParameter(valueSeq, "Value", value);
        builder.AddComponentParameter(onValueChangedSeq, "OnValueChanged", onValueChanged);
        builder.CloseComponent();
    }
}
