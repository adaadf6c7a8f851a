/*
 * Lists every AlertType value as an ID and description pair, ordered by numeric value.
 */
using VELTADEX.Entities;
using VELTADEX.UTL;

using System;
using System.Collections.Generic;
using System.Linq;

namespace VELTADEX.Services
{
	public abstract class BaseAlertService : BaseService
	{
		public List<VELTADEXKey<int>> GetTypes()
		{
			return Enum.GetValues(typeof(BaseAlert.AlertType)).Cast<BaseAlert.AlertType>().Select(value => new VELTADEXKey<int>() { ID = Convert.ToInt32(value), Nome = value.GetDescription() }).OrderBy(item => item.ID).ToList();
		}
	}
}
