/*
 * Client for the line items under a parent entity. Each method builds a URL from EntityPath, the
 * parent id, EntityLinePath and the line id (Post has no line id), sends one HTTP call, and passes
 * the response to HandleFlurlResponseExceptions. That handler returns the response on a status
 * below 300 and throws otherwise. Both path properties must be set before any call.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Exceptions;
using Belnolio.Figurator.Libs.Shared.Features.Shared.Validator;
using Flurl.Http;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Entities
{
	public class EntityLineBaseProvider<TE>
	{
		public virtual string EntityPath { get; set; }
		public virtual string EntityLinePath { get; set; }

		/// <summary>
		/// For EntityPath "api/orders", id "7", EntityLinePath "lines" and lineId "3", the GET goes
		/// to api/orders/7/lines/3.
		/// </summary>
		public async Task<TE> GetAsync(string id, string lineId)
		{
			// AllowAnyHttpStatus stops Flurl from throwing on error statuses, so the mapping below
			// sees every code.
			IFlurlResponse r = await EntityPath
										.AppendPathSegments(id, EntityLinePath, lineId)
										.AllowAnyHttpStatus()
										.GetAsync();

			return await (await HandleFlurlResponseExceptions(r)).GetJsonAsync<TE>();
		}

		public async Task<TE> PostAsync(string id, TE entity)
		{
			entity.Validate();

			IFlurlResponse r = await EntityPath
										.AppendPathSegments(id, EntityLinePath)
										.AllowAnyHttpStatus()
										.PostJsonAsync(entity);

			return await (await HandleFlurlResponseExceptions(r)).GetJsonAsync<TE>();
		}

		public async Task<TE> PutAsync(string id, string lineId, TE entity)
		{
			entity.Validate();

			IFlurlResponse r = await EntityPath
										.AppendPathSegments(id, EntityLinePath, lineId)
										.AllowAnyHttpStatus()
										.PutJsonAsync(entity);

			return await (await HandleFlurlResponseExceptions(r)).GetJsonAsync<TE>();
		}

		public async Task DeleteAsync(string id, string lineId)
		{
			IFlurlResponse r = await EntityPath
										.AppendPathSegments(id, EntityLinePath, lineId)
										.AllowAnyHttpStatus()
										.DeleteAsync();

			_ = await HandleFlurlResponseExceptions(r);
		}

		/// <summary>
		/// Maps codes the same way as FlurlHelper.HandleFlurlResponseExceptions. A 404 becomes
		/// NotFoundException, and every other code from 300 up, 3xx included, becomes an Exception
		/// carrying the response body.
		/// </summary>
		private async Task<IFlurlResponse> HandleFlurlResponseExceptions(IFlurlResponse flurlResponse)
		{
			if (flurlResponse.StatusCode < 300)
			{
				return flurlResponse;
			}

			if (flurlResponse.StatusCode == 404)
			{
				throw new NotFoundException("The entity was not found");
			}

			if (flurlResponse.StatusCode < 500)
			{
				throw new System.Exception(await flurlResponse.GetStringAsync());
			}

			throw new System.Exception(await flurlResponse.GetStringAsync());
		}
	}
}
