public enum BulletType
{
    /// <summary>
    /// DirectionBullet is value 0, so it is the default bullet type.
    /// </summary>
    DirectionBullet,    
    PointBullet,       
    /// <summary>
    /// Flies along its curve without a target point (the bullets' default setting).
    /// </summary>
    FlyBullet,
}
