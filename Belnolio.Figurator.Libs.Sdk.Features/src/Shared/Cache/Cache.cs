namespace Belnolio.Figurator.Libs.Shared.Features.Cache.Interfaces
{
	public interface ICacheProvider
	{
		T Get<T>(string key);
		void Set<T>(string key, T value, TimeSpan? expiresIn = default);
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Cache.Models
{
	/// <summary>
	/// Answer of a lock call on a lockable entity.
	/// </summary>
	public class EntityLockStatus
	{
	}
}
