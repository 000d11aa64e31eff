namespace Maison
{
    public class GameplayScreen : GameScreen { }
    public class OptionsMenuScreen : GameScreen { }
    public class CreditMenuScreen : GameScreen { }
    public class TutorialScreen : GameScreen { }
}
