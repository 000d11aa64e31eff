namespace Maison
{
    public class OptionsMenuScreen : GameScreen { }
    public class CreditMenuScreen : GameScreen { }
    public class TutorialScreen : GameScreen { }
}
