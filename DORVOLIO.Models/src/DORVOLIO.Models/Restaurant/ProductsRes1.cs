/*
 * Maps the existing Products table as a Products subclass adding a ProductID-matched
 * ResOrderDetails list; DisableSyncStructure stops FreeSql altering the table.
 */
using FreeSql.DataAnnotations;
using DORVOLIO.Models.Entity;
using System.Collections.Generic;

namespace DORVOLIO.Models.Restaurant;

[Table(Name = "Products", DisableSyncStructure = true)]
public class ProductsRes1 :Products
{
    private List<ResOrderDetails> _OrderDetailss;

    [Navigate("ProductID")]
    public virtual List<ResOrderDetails> OrderDetailss { get => _OrderDetailss; set => SetProperty(ref _OrderDetailss, value); }



}
