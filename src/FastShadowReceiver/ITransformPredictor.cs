/*
 * Implementers return the expected next-frame changes in position and in Euler angles, each as a
 * Bounds.
 */
using UnityEngine;

namespace FastShadowReceiver
{
  public interface ITransformPredictor {
    Bounds PredictNextFramePositionChanges();
    Bounds PredictNextFrameEulerAngleChanges();
  }
}
