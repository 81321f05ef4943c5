/*
 * Adds lock and unlock calls to EntityProvider. Each sends a PUT with a null JSON body to
 * EntityPath/{id}/lock or EntityPath/{id}/unlock and checks the status through
 * FlurlHelper.HandleFlurlResponseExceptions.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Shared.Features.Cache.Models;
using Flurl;
using Flurl.Http;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Entities
{
	public class LockableEntitiesBaseProvider<TE> : EntityProvider<TE>
	{
		public async Task<EntityLockStatus> LockAsync(string id)
		{
			IFlurlResponse r = await this.EntityPath
						.AppendPathSegments(id, "lock")
						.AllowAnyHttpStatus()
						.PutJsonAsync(null);

			return await (await FlurlHelper.HandleFlurlResponseExceptions(r)).GetJsonAsync<EntityLockStatus>();
		}

		/// <summary>
		/// Unlike LockAsync, reads no body and keeps just the status check.
		/// </summary>
		public async Task UnlockAsync(string id)
		{
			IFlurlResponse r = await this.EntityPath
						.AppendPathSegments(id, "unlock")
						.AllowAnyHttpStatus()
						.PutJsonAsync(null);

			_ = await FlurlHelper.HandleFlurlResponseExceptions(r);
		}
	}
}
