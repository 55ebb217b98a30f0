/*
 * Extends the submenu view model with article type, function key name, and cover, function,
 * insert, mounting plate and floor probe identifiers, and lets callers copy it through ICloneable.
 */
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Extensions;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Markup;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

public class FunctionSubMenuViewModel : SubmenuViewModel, ICloneable
{
	public string ArticleType { get; set; }

	public int CoverId { get; set; }

	public int FunctionId { get; set; }

	public string FunctionKeyName { get; set; }

	public int? InsertId { get; set; }

	public int? MountingPlateId { get; set; }

	public int? FloorProbeId { get; set; }

	public object Clone()
	{
		// MemberwiseClone makes a shallow copy, so any reference-typed fields, including those
		// inherited from the base view model, are shared between the original and the copy.
		return MemberwiseClone();
	}
}
