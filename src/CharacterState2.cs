/// <summary>
/// Serializable character states whose explicit numbers, not their declaration order, set each
/// stored value.
/// </summary>
[System.Serializable]
public enum CharacterState2 {
    // Alphabetical Order
    Idle = 0,
    Jumping = 4,
    Running = 3,
    Trotting = 2,
    Walking = 1,
}
