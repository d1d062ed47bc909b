/// <summary>
/// Mutable holder for up to five public fields of the same type. The constructors fill the first
/// two to five fields in order and leave the rest at default(T), which is null for strings.
/// </summary>
public class Tuple<T> {

	public T item1;
	public T item2;
	public T item3;
	public T item4;
	public T item5;

	public Tuple() {
	}

	public Tuple(T item1, T item2) {
		this.item1 = item1;
		this.item2 = item2;
	}

	public Tuple(T item1, T item2, T item3) {
		this.item1 = item1;
		this.item2 = item2;
		this.item3 = item3;
	}

	public Tuple(T item1, T item2, T item3, T item4) {
		this.item1 = item1;
		this.item2 = item2;
		this.item3 = item3;
		this.item4 = item4;
	}

	public Tuple(T item1, T item2, T item3, T item4, T item5) {
		this.item1 = item1;
		this.item2 = item2;
		this.item3 = item3;
		this.item4 = item4;
		this.item5 = item5;
	}
}
