/*
 * Declares an empty model class with no properties or methods.
 */
namespace TogetherRemote.Models;

public class AppMatching
{
}
