/*
 * Declares one asynchronous people search by text pattern; CockpitSearchType and CommonholdState
 * come from the static import of SearchParameters.
 */
using VELTADEX.Entities.People;
using static VELTADEX.Entities.Search.SearchParameters;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Interfaces
{
	public interface IPersonGlobalSearchService
	{
		Task<List<PersonGlobalSearchResult>>
			GetPeopleBySearchPatternAsync(string searchPattern, CockpitSearchType searchType, CommonholdState searchState);
	}
}
