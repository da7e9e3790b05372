namespace AlleRia.Shared.Component;
static class ConfigEditTemplateTypeInference
{
    public static void CreateBootstrapInputNumber_0<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.Func<TValue, global::System.Threading.Tasks.Task> __arg1)
    {
        __builder.OpenComponent<global::BootstrapBlazor.Components.BootstrapInputNumber<TValue>>(seq);
        __builder.AddComponentParameter(__seq0, "Value", __arg0);
        __builder.AddComponentParameter(__seq1, "OnValueChanged", __arg1);
        __builder.CloseComponent();
    }
    public static void CreateBootstrapInput_1<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::Microsoft.AspNetCore.Components.EventCallback<TValue> __arg1, int __seq2, global::System.Linq.Expressions.Expression<global::System.Func<TValue>> __arg2)
    {
        __builder.OpenComponent<global::BootstrapBlazor.Components.BootstrapInput<TValue>>(seq);
        __builder.AddComponentParameter(__seq0, "Value", __arg0);
        __builder.AddComponentParameter(__seq1, "ValueChanged", __arg1);
        __builder.AddComponentParameter(__seq2, "ValueExpression", __arg2);
        __builder.CloseComponent();
    }
    public static void CreateBootstrapInputNumber_2<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, global::System.Func<TValue, global::System.Threading.Tasks.Task> __arg1)
    {
        __builder.OpenComponent<global::BootstrapBlazor.Components.BootstrapInputNumber<TValue>>(seq);
        __builder.AddComponentParameter(__seq0, "Value", __arg0);
        __builder.AddComponentParameter(__seq1, "OnValueChanged", __arg1);
        __builder.CloseComponent();
    }
}
