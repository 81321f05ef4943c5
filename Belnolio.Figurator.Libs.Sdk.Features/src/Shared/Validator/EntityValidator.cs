namespace Belnolio.Figurator.Libs.Shared.Features.Shared.Validator
{
	public static class EntityValidator
	{
		/// <summary>
		/// Checks the data annotations of the entity and its properties; throws ValidationException on
		/// the first rule broken.
		/// </summary>
		public static void Validate<T>(this T entity)
		{
			System.ComponentModel.DataAnnotations.Validator.ValidateObject(entity,
				new System.ComponentModel.DataAnnotations.ValidationContext(entity), true);
		}
	}
}
