/// <summary>
/// An internal class with no members, so instances hold no state.
/// </summary>
internal class EmptyMarker {
}
