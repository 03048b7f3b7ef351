CREATE TABLE country (country_id, country_name);
CREATE TABLE state (state_id, state_name, country_id);
CREATE TABLE city (city_id, city_name, state_id);
CREATE TABLE member (user_name, password, email_id, seq_que, seq_ans, first_name, last_name, dob, gender, address,
  country_name, state_name, city_name, user_role, pincode, ph_no, profile_image);
INSERT INTO country VALUES (1, 'India'), (2, 'United States');
INSERT INTO state VALUES (1, 'Maharashtra', 1), (2, 'Karnataka', 1), (3, 'California', 2), (4, 'New York', 2);
INSERT INTO city VALUES (1, 'Mumbai', 1), (2, 'Pune', 1), (3, 'Bengaluru', 2), (4, 'Mysuru', 2),
  (5, 'Los Angeles', 3), (6, 'San Francisco', 3), (7, 'New York City', 4), (8, 'Buffalo', 4);
