/*
 * Client for one kind of entity. Get, Put and Delete address EntityPath/{id}, while Post sends to
 * EntityPath itself. Each call allows any status so that FlurlHelper.HandleFlurlResponseExceptions
 * can turn codes from 300 up into exceptions. Post and Put run Validate on the entity before
 * sending.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Shared.Features.Shared.Validator;
using Flurl;
using Flurl.Http;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Entities
{
	public class EntityProvider<TE>
	{
		public virtual string EntityPath { get; set; }

		public async Task<TE> GetAsync(string id)
		{
			// The true argument asks Flurl to encode the whole segment, '&' included. Only GetAsync
			// does this; the other methods pass the id unchanged.
			IFlurlResponse r = await EntityPath.AppendPathSegment(id, true)
								.AllowAnyHttpStatus()
								.GetAsync();

			return await (await FlurlHelper.HandleFlurlResponseExceptions(r)).GetJsonAsync<TE>();
		}

		/// <summary>
		/// Posts to EntityPath with no id segment and deserializes the server's reply as TE.
		/// </summary>
		public async Task<TE> PostAsync(TE entity)
		{
			entity.Validate();

			IFlurlResponse r = await EntityPath
				 .AllowAnyHttpStatus()
				 .PostJsonAsync(entity);

			return await (await FlurlHelper.HandleFlurlResponseExceptions(r)).GetJsonAsync<TE>();
		}

		public async Task<TE> PutAsync(string id, TE entity)
		{
			entity.Validate();

			IFlurlResponse r = await EntityPath
				.AppendPathSegment(id)
				.AllowAnyHttpStatus()
				.PutJsonAsync(entity);

			return await (await FlurlHelper.HandleFlurlResponseExceptions(r)).GetJsonAsync<TE>();
		}

		/// <summary>
		/// Awaits the status check only for its exceptions; the response body is discarded.
		/// </summary>
		public async Task DeleteAsync(string id)
		{
			IFlurlResponse r = await EntityPath
				.AppendPathSegment(id)
				.AllowAnyHttpStatus()
				.DeleteAsync();

			_ = await FlurlHelper.HandleFlurlResponseExceptions(r);
		}
	}
}
