/// <summary>
/// What a recipe search finds: a stored recipe or one made on the spot, such as a dye mix.
/// </summary>
public interface IRecipe
{
}
