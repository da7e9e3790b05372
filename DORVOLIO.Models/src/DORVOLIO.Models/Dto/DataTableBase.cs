/*
 * Base class for table rows that raises PropertyChanged only when a property value actually
 * changes, unless forced, so bound components can refresh.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using DORVOLIO.Models.Entity;
using BootstrapBlazor.Components;

namespace DORVOLIO.Models.Dto
{
  /// <summary>
  /// Makes generated columns of derived classes searchable, filterable and sortable by default.
  /// </summary>
  [AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true)]
  public class DataTableBase : INotifyPropertyChanged
    {
		/// <summary>
		/// Overload that takes the callback as the third argument and forwards to the main
		/// SetProperty.
		/// </summary>
		protected bool SetProperty<T>(ref T backingStore, T value,Action onChanged, [CallerMemberName]string propertyName ="", bool force = false)
			   => this.SetProperty(ref backingStore, value, propertyName, onChanged, force);

    protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "", Action? onChanged = null, bool force = false)
		{
			// force skips the equality check, so even an equal value is stored and notified.
			if (!force && EqualityComparer<T>.Default.Equals(backingStore, value))
				return false;
			backingStore = value;
			// The callback runs after the value is stored and before PropertyChanged fires.
			onChanged?.Invoke();
			OnPropertyChanged(propertyName);

			return true;
		}


		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

	}
}
