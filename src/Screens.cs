namespace Maison
{
    public class GameplayScreen : GameScreen { }
}
