/// <summary>
/// Names the three kinds of step an AI execution can take.
/// </summary>
public enum AIExecutionStepType {
	aim,
	shoot,
	cancel
}
