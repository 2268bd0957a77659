/*
 * Declares a component that adds no members to SoundSource.
 */
namespace VelbeRex.CYTERIA.UI
{
public class GameSoundSource : SoundSource {
}
}
