/*
 * Renders a form for a whole ConfigWeb entry: its description, value, keyname, KeyType and bitOnly
 * flag, laid out in one row of grid columns. The value editor is chosen as in ConfigEditTemplate:
 * bitOnly true forces a numeric input, otherwise KeyType picks a switch, password box, numeric
 * input or text box. KeyType and bitOnly are edited in the same form, so changing either one
 * changes which value editor appears on the next render. kevalue itself stays the same string.
 * Non-string values reach kevalue through the OnValueChanged overloads.
 */
using static DORVOLIO.EnumsRes;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace AlleRia.Shared.Component
{
    public class DemoTableEditTemplate : ComponentBase
    {
        /// <summary>
        /// The parent must supply this, because every field below is read from it without a null
        /// check.
        /// </summary>
        [Parameter, NotNull]
        public ConfigWeb? Model { get; set; }

        protected override void BuildRenderTree( RenderTreeBuilder builder )
        {
            builder.OpenElement( 0, "div" );
            builder.AddAttribute( 1, "class", "row form-inline g-3" );

            // Sequence numbers are fixed literals that only need to be unique and increasing
            // within the method. The gaps in the numbering are harmless.
            builder.OpenElement( 2, "div" );
            builder.AddAttribute( 3, "class", "col-6" );
            builder.OpenComponent<BootstrapInput<string>>( 4 );
            builder.AddComponentParameter( 5, "Value", Model.Descr );
            builder.AddComponentParameter( 6, "ValueChanged", EventCallback.Factory.Create<string>( this, value => Model.Descr = value ) );
            builder.AddComponentParameter( 7, "ValueExpression", (Expression<Func<string>>)( () => Model.Descr ) );
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement( 9, "div" );
            builder.AddAttribute( 10, "class", "col-6" );
            // A null bitOnly is treated as false here, so KeyType picks the editor.
            if( !Model.bitOnly.GetValueOrDefault() )
            {
                switch( Model.KeyType )
                {
                    case KeyType.Bool:
                        builder.OpenComponent<Switch>( 11 );
                        // A null result from the conversion becomes false, so the switch starts in
                        // the off position.
                        builder.AddComponentParameter( 12, "Value", GlobalExtensions.ToBool( Model.kevalue, false ).GetValueOrDefault() );
                        builder.AddComponentParameter( 13, "OnValueChanged", new Func<bool, Task>( OnValueChanged ) );
                        builder.CloseComponent();
                        break;
                    case KeyType.Password:
                        builder.OpenComponent<BootstrapPassword>( 14 );
                        builder.AddComponentParameter( 15, "Value", Model.kevalue );
                        builder.AddComponentParameter( 16, "ValueChanged", EventCallback.Factory.Create<string>( this, value => Model.kevalue = value ) );
                        builder.AddComponentParameter( 17, "ValueExpression", (Expression<Func<string>>)( () => Model.kevalue ) );
                        builder.CloseComponent();
                        break;
                    case KeyType.Int:
                        builder.OpenComponent<BootstrapInputNumber<int>>( 18 );
                        builder.AddComponentParameter( 19, "Value", GlobalExtensions.ToInt( Model.kevalue, false ) );
                        builder.AddComponentParameter( 20, "OnValueChanged", new Func<int, Task>( OnValueChanged ) );
                        builder.CloseComponent();
                        break;
                    default:
                        builder.OpenComponent<BootstrapInput<string>>( 21 );
                        builder.AddComponentParameter( 22, "Value", Model.kevalue );
                        builder.AddComponentParameter( 23, "ValueChanged", EventCallback.Factory.Create<string>( this, value => Model.kevalue = value ) );
                        builder.AddComponentParameter( 24, "ValueExpression", (Expression<Func<string>>)( () => Model.kevalue ) );
                        builder.CloseComponent();
                        break;
                }
            }
            else
            {
                // This numeric editor overrides KeyType entirely. For example, with KeyType set to
                // Bool and bitOnly true, the value is still edited as an int.
                builder.OpenComponent<BootstrapInputNumber<int>>( 25 );
                builder.AddComponentParameter( 26, "Value", GlobalExtensions.ToInt( Model.kevalue, false ) );
                builder.AddComponentParameter( 27, "OnValueChanged", new Func<int, Task>( OnValueChanged ) );
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement( 29, "div" );
            builder.AddAttribute( 30, "class", "col-12" );
            builder.OpenComponent<BootstrapInput<string>>( 31 );
            builder.AddComponentParameter( 32, "Value", Model.keyname );
            builder.AddComponentParameter( 33, "ValueChanged", EventCallback.Factory.Create<string>( this, value => Model.keyname = value ) );
            builder.AddComponentParameter( 34, "ValueExpression", (Expression<Func<string>>)( () => Model.keyname ) );
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement( 36, "div" );
            builder.AddAttribute( 37, "class", "col-12" );
            // Changing KeyType here does not convert kevalue. Switching from a text value to Int
            // leaves the old string in place, and the numeric editor shows whatever ToInt returns
            // for it.
            builder.OpenComponent<Select<KeyType>>( 38 );
            builder.AddComponentParameter( 39, "Value", Model.KeyType );
            builder.AddComponentParameter( 40, "ValueChanged", EventCallback.Factory.Create<KeyType>( this, value => Model.KeyType = value ) );
            builder.AddComponentParameter( 41, "ValueExpression", (Expression<Func<KeyType>>)( () => Model.KeyType ) );
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement( 43, "div" );
            builder.AddAttribute( 44, "class", "col-12" );
            // Bound as bool?, so a null already stored in bitOnly is passed through as is rather
            // than forced to false.
            builder.OpenComponent<NullSwitch>( 45 );
            builder.AddComponentParameter( 46, "Value", Model.bitOnly );
            builder.AddComponentParameter( 47, "ValueChanged", EventCallback.Factory.Create<bool?>( this, value => Model.bitOnly = value ) );
            builder.AddComponentParameter( 48, "ValueExpression", (Expression<Func<bool?>>)( () => Model.bitOnly ) );
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }

        private Task OnValueChanged( bool value )
        {
            // Stores "True" or "False". Using the string form keeps kevalue a single text field
            // for every KeyType.
            Model.kevalue = value.ToString();
            return Task.CompletedTask;
        }

        private Task OnValueChanged( int value )
        {
            // Example: 7 is stored as "7".
            Model.kevalue = value.ToString();
            return Task.CompletedTask;
        }
    }
}
