/*
 * Renders an editor for one ConfigWebApp entry's string value, kevalue, and picks the input
 * control at render time from two model fields. When bitOnly is true, a numeric input is used
 * regardless of KeyType. Otherwise KeyType chooses a switch, a password box, a numeric input or a
 * plain text box. Edits always go back into kevalue as a string: string editors bind to it
 * two-way, and the OnValueChanged overloads format bool and int values. The component keeps no
 * state of its own, so each render reads the model afresh.
 */
using static DORVOLIO.EnumsRes;
using DORVOLIO.Models.Entity;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.Caching;
using System.Threading.Tasks;

namespace AlleRia.Shared.Component
{
    public class ConfigEditTemplate : ComponentBase
    {
        /// <summary>
        /// The parent must supply this. BuildRenderTree dereferences it without a null check, so a
        /// missing Model throws on the first render.
        /// </summary>
        [Parameter, NotNull]
        public ConfigWebApp? Model { get; set; }

        protected override void BuildRenderTree( RenderTreeBuilder builder )
        {
            builder.OpenElement( 0, "div" );
            builder.AddAttribute( 1, "class", "col-12 col-sm-6 col-md-12" );
            // A null bitOnly counts as false here, so the KeyType switch decides the editor. Only
            // an explicit true forces the numeric input in the else branch.
            if( !Model.bitOnly.GetValueOrDefault() )
            {
                // Each branch uses its own fixed sequence numbers. This lets the renderer tell the
                // controls apart when KeyType or bitOnly differs between renders.
                switch( Model.KeyType )
                {
                    case KeyType.Bool:
                        builder.OpenComponent<Switch>( 2 );
                        builder.AddComponentParameter( 3, "ShowLabel", true );
                        builder.AddComponentParameter( 4, "DisplayText", "值" );
                        // The conversion yields a nullable bool, and GetValueOrDefault turns a
                        // null result into false, so the switch then starts in the off position.
                        builder.AddComponentParameter( 5, "Value", GlobalExtensions.ToBool( Model.kevalue, false ).GetValueOrDefault() );
                        builder.AddComponentParameter( 6, "OnValueChanged", new Func<bool, Task>( OnValueChanged ) );
                        builder.CloseComponent();
                        break;
                    case KeyType.Password:
                        builder.OpenComponent<BootstrapPassword>( 7 );
                        builder.AddComponentParameter( 8, "Value", Model.kevalue );
                        // String editors bind two-way straight to kevalue. ValueExpression tells
                        // the component which field it is bound to.
                        builder.AddComponentParameter( 9, "ValueChanged", EventCallback.Factory.Create<string>( this, value => Model.kevalue = value ) );
                        builder.AddComponentParameter( 10, "ValueExpression", (Expression<Func<string>>)( () => Model.kevalue ) );
                        builder.CloseComponent();
                        break;
                    case KeyType.Int:
                        builder.OpenComponent<BootstrapInputNumber<int>>( 11 );
                        builder.AddComponentParameter( 12, "Value", GlobalExtensions.ToInt( Model.kevalue, false ) );
                        builder.AddComponentParameter( 13, "OnValueChanged", new Func<int, Task>( OnValueChanged ) );
                        builder.CloseComponent();
                        break;
                    default:
                        builder.OpenComponent<BootstrapInput<string>>( 14 );
                        builder.AddComponentParameter( 15, "Value", Model.kevalue );
                        builder.AddComponentParameter( 16, "ValueChanged", EventCallback.Factory.Create<string>( this, value => Model.kevalue = value ) );
                        builder.AddComponentParameter( 17, "ValueExpression", (Expression<Func<string>>)( () => Model.kevalue ) );
                        builder.CloseComponent();
                        break;
                }
            }
            else
            {
                builder.OpenComponent<BootstrapInputNumber<int>>( 18 );
                builder.AddComponentParameter( 19, "Value", GlobalExtensions.ToInt( Model.kevalue, false ) );
                builder.AddComponentParameter( 20, "OnValueChanged", new Func<int, Task>( OnValueChanged ) );
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        private Task OnValueChanged( bool value )
        {
            // bool.ToString stores "True" or "False", and that text is what the next render passes
            // to ToBool.
            Model.kevalue = value.ToString();
            return Task.CompletedTask;
        }

        private Task OnValueChanged( int value )
        {
            // Example: entering 42 stores "42", so kevalue stays a string whichever editor
            // produced it.
            Model.kevalue = value.ToString();
            return Task.CompletedTask;
        }
    }
}
