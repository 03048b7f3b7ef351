/*
 * Reads and writes a SQLite database for member sign-up. Each public method passes SQL with
 * positional ? placeholders to one private helper, which binds the values and fills a DataTable.
 * Countries, states and cities are looked up in a chain by name.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

public class AuditionBuilderProperty
{
    public string user_name, password, email_id, seq_que, seq_ans, first_name, last_name, gender, address;
    public string country_name, state_name, city_name, user_role, pincode, ph_no, profile_image;
    public DateTime dob;

    private DataTable Query(string sql, params object[] values)
    {
        SqliteCommand cmd = new SqliteCommand(sql, new SqliteConnection(ConfigurationManager.ConnectionStrings["AuditionBuilder"].ConnectionString));
        // The parameters have no names, so values bind by position and must follow the order of
        // the ? marks.
        foreach (object value in values)
            cmd.Parameters.AddWithValue(null, value);
        DataTable dt = new DataTable();
        // Fill opens and closes the connection itself, and for an INSERT it returns an empty
        // table.
        new SqliteDataAdapter(cmd).Fill(dt);
        return dt;
    }

    public DataTable GetCountries()
    {
        return Query("SELECT * FROM country");
    }

    public DataTable GetStateByCountry(string country)
    {
        return Query("SELECT state.* FROM state JOIN country USING (country_id) WHERE country_name = ?", country);
    }

    public DataTable GetCitiesbyState(string state)
    {
        return Query("SELECT city.* FROM city JOIN state USING (state_id) WHERE state_name = ?", state);
    }

    /// <summary>
    /// The name is read from the passed object, not from this instance, and any returned row means
    /// the name already exists.
    /// </summary>
    public DataTable CheckUserName(AuditionBuilderProperty AP)
    {
        return Query("SELECT * FROM member WHERE user_name = ?", AP.user_name);
    }

    public void InsertDirectorsAgents(AuditionBuilderProperty AP)
    {
        // The INSERT names no columns, so these seventeen values must match the member table's
        // column order.
        Query("INSERT INTO member VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
            AP.user_name, AP.password, AP.email_id, AP.seq_que, AP.seq_ans, AP.first_name, AP.last_name, AP.dob, AP.gender,
            AP.address, AP.country_name, AP.state_name, AP.city_name, AP.user_role, AP.pincode, AP.ph_no, AP.profile_image);
    }
}
